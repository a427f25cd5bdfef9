/*
 * Tests that settings chosen in the window reach the ECU's settings image and come back after a
 * reconnect. Seed writes a state file whose 256-byte image is zero except for the given pairs.
 * Ready opens a window and waits for the read-out. Ee parses the image back out of the state file,
 * and Stored polls it. The tests cover two-byte RPM values stored low byte first, sliders whose
 * end position means off, and the flag that keeps a read-back value from being sent again.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class ConfigTests
	{
		// Settings image of the stand-in (bytes 0x00..0xFF), from its state file.
		static int[] Ee(Ecu e)
		{
			// Takes the number list inside the "ee" array of the state JSON and parses each entry.
			string g = Regex.Match(File.ReadAllText(e.State), "\"ee\": ?\\[([^\\]]*)\\]").Groups[1].Value;
			return g.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
		}

		static bool Stored(Ecu e, int a, params int[] v)
		{
			// Polls for up to 5 s until the consecutive bytes from address a equal v.
			return Ui.Pump(() => v.Select((x, i) => Ee(e)[a + i] == x).All(b => b), 5000);
		}

		// A state whose settings image is 0 but for the given address/value pairs.
		static string Seed(params int[] av)
		{
			int[] ee = new int[256];
			// The arguments come in address/value pairs, so an odd count reads past the end of av.
			for (int i = 0; i < av.Length; i += 2) ee[av[i]] = av[i + 1];
			return "{\"ee\":[" + string.Join(",", ee) + "]}";
		}

		// Connects as a new start of the program would and waits for the 0x83 read-out.
		static Form1 Ready()
		{
			Ui.Set(typeof(Form1), "FL_Connected", false);
			Form1 f = Ui.Connect();
			Ui.ReadOut(f);
			return f;
		}

		// Opens the drop-down and clicks a choice in it.
		static void Choose(Form1 f, string combo, string radio)
		{
			// The drop-down is a child button named drop inside the combo control. Opening it
			// comes before clicking the radio choice.
			Ui.Get<Button>(Ui.Get<Control>(f, combo), "drop").PerformClick();
			Ui.Get<RadioButton>(f, radio).PerformClick();
			Application.DoEvents();
		}

		static gTrackBar.gTrackBar Bar(Form1 f, string n) { return Ui.Get<gTrackBar.gTrackBar>(f, n); }

		static string Text(Form1 f, string n) { return Ui.Get<Control>(f, n).Text; }

		[Fact]
		public void ChoiceAndSliderReachTheEcuAndComeBackOnReconnect()
		{
			using (var ecu = new Ecu(Seed()))
			{
				Form1 f = Ready();
				Choose(f, "comboBoxCyl", "radioButtonCyl6");
				Bar(f, "trackBarTimeCyl").Value = 7;
				Choose(f, "comboBoxSensorLevel", "radioButtonSL5");
				// The three changes land at 0x53, at 0x33 (the slider's 7 as is) and in five bytes
				// from 0x3C.
				Assert.True(Stored(ecu, 0x53, 3));
				Assert.True(Stored(ecu, 0x33, 7));
				Assert.True(Stored(ecu, 0x3C, 3, 0xB5, 0x66, 0x3B, 0x37));
				f.Close();
				ecu.Stop();
				ecu.Start();
				f = Ready();
				Assert.Equal("6", Text(f, "comboBoxCyl"));
				Assert.Equal(6, Ui.Get<byte>(f, "BrCyl"));
				Assert.Equal(7, Bar(f, "trackBarTimeCyl").Value);
				Assert.Equal("7 sec", Text(f, "GlabelTimeCyl"));
				Assert.True(Ui.Get<RadioButton>(f, "radioButtonSL5").Checked);
				f.Close();
			}
		}

		[Fact]
		public void ReadBackIsNotSentAgainAndTheSuppressionLastsOneChange()
		{
			// Address 0x50, 0x51, 0x53 and 0x41 are seeded, and the read-out turns them into CNG,
			// RPM/2 and FG checked.
			string seed = Seed(0x50, 1, 0x51, 1, 0x53, 3, 0x41, 1);
			using (var ecu = new Ecu(seed))
			{
				Form1 f = Ready();
				Assert.Equal("CNG", Text(f, "comboBoxFuelType"));
				Assert.True(Ui.Get<CheckBox>(f, "checkBoxRPM2").Checked);
				Assert.True(Ui.Get<CheckBox>(f, "checkBoxFG").Checked);
				// nothing was written back: the stand-in never stored its state
				Assert.Equal(seed, File.ReadAllText(ecu.State));

				// The flag holds back only the next fuel change and is cleared by it. The RPM2
				// change then reaches 0x51 while 0x50 keeps its 1. A later switch to CNG and back
				// to LPG is sent and stores 0.
				Ui.Set(f, "FL_DonotSend_Fuel", true);
				Choose(f, "comboBoxFuelType", "radioButtonLPG");
				Assert.False(Ui.Get<bool>(f, "FL_DonotSend_Fuel"));
				Ui.Get<CheckBox>(f, "checkBoxRPM2").Checked = false;
				Assert.True(Stored(ecu, 0x51, 0));
				Assert.Equal(1, Ee(ecu)[0x50]);
				Choose(f, "comboBoxFuelType", "radioButtonCNG");
				Choose(f, "comboBoxFuelType", "radioButtonLPG");
				Assert.True(Stored(ecu, 0x50, 0));
				f.Close();
			}
		}

		[Fact]
		public void SliderOffIsItsEndValueBothWays()
		{
			// RPM P->G below its minimum, MinGASTime above its maximum, TimeCyl 0xFF: all read as "off"
			using (var ecu = new Ecu(Seed(0x10, 0xF4, 0x11, 0x01, 0x16, 0xFF, 0x17, 0xFF, 0x33, 0xFF, 0x12, 0xB8, 0x13, 0x0B, 0x2F, 20)))
			{
				Form1 f = Ready();
				string off = Form1.Languages[1, 95];
				Assert.Equal(Bar(f, "trackBarRPMPtoG").MaxValue, Bar(f, "trackBarRPMPtoG").Value);
				Assert.Equal(off, Text(f, "GlabelRPMPtoG"));
				Assert.Equal(0, Bar(f, "trackBarMinGASTime").Value);
				Assert.Equal(off, Text(f, "GlabelMinGASTime"));
				Assert.Equal(Bar(f, "trackBarTimeCyl").MaxValue, Bar(f, "trackBarTimeCyl").Value);
				Assert.Equal(off, Text(f, "GlabelTimeCyl"));
				Assert.Equal(30, Bar(f, "trackBarRPMGtoP").Value);

				Bar(f, "trackBarRPMGtoP").Value = Bar(f, "trackBarRPMGtoP").MaxValue;
				Bar(f, "trackBarIgnGAS").Value = Bar(f, "trackBarIgnGAS").MaxValue;
				Assert.Equal(off, Text(f, "GlabelRPMGtoP"));
				// With the slider at its end, RPM G->P is written as 0xFF 0xFF, and IgnGAS at its
				// end writes 0xFF at 0x2F.
				Assert.True(Stored(ecu, 0x12, 0xFF, 0xFF));
				Assert.True(Stored(ecu, 0x2F, 0xFF));
				f.Close();
			}
		}

		[Fact]
		public void RpmValuesAreTwoBytesLowFirst()
		{
			// 3500 = 0x0DAC (x100), 1550 = 0x060E (x50)
			using (var ecu = new Ecu(Seed(0x12, 0xAC, 0x13, 0x0D, 0x14, 0x0E, 0x15, 0x06)))
			{
				Form1 f = Ready();
				Assert.Equal(35, Bar(f, "trackBarRPMGtoP").Value);
				Assert.Equal("3500", Text(f, "GlabelRPMGtoP"));
				// 1550 / 50 = 31 for the idle slider, as 3500 / 100 = 35 above.
				Assert.Equal(31, Bar(f, "trackBarRPMGtoPIdle").Value);
				Assert.Equal("1550", Text(f, "GlabelRPMGtoPIdle"));

				Bar(f, "trackBarRPMPtoG").Value = 27;
				Bar(f, "trackBarRPMGtoPIdle").Value = 13;
				// 27 x 100 = 2700 = 0x0A8C, stored as 0x8C 0x0A. Below, 13 x 50 = 650 = 0x028A,
				// stored as 0x8A 0x02.
				Assert.True(Stored(ecu, 0x10, 0x8C, 0x0A));
				Assert.True(Stored(ecu, 0x14, 0x8A, 0x02));
				f.Close();
			}
		}
	}
}
