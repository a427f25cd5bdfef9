using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class ObdTests
	{
		static string[,] L { get { return Form1.Languages; } }

		// A fresh start: the static link flag of an earlier window must not count.
		static Form1 Connect(Func<Form1> open)
		{
			Ui.Set(typeof(Form1), "FL_Connected", false);
			Form1 f = open();
			Assert.True(Ui.Pump(() => Ui.Get<Label>(f, "labelOBD").Text == L[1, 137], 20000), "OBD did not connect");
			return f;
		}

		static Control Btn(Form1 f, int i) { return Ui.Get<Control[]>(f, "buttonArrOBD")[i]; }
		static string Val(Form1 f, int i) { return Ui.Get<Label[]>(f, "labelArrOBDVal")[i].Text; }

		[Fact]
		public void ChosenReadingsShowLiveValuesAndComeBackAfterARestart()
		{
			using (new Ecu())
			{
				Form1 f = Connect(() => Ui.Open());
				Assert.Equal("CAN Hi-Speed", Ui.Get<Label>(f, "labelOBDVariant").Text);
				Ui.Click(Btn(f, 0));
				Ui.Click(Btn(f, 5));
				Assert.True(Ui.Pump(() => Val(f, 5) == "35 kPa" && Val(f, 0).EndsWith("  %")));
				Assert.Equal(L[1, 166], Btn(f, 5).Text);
				Assert.True(new[] { 1, 2, 3, 4, 6, 7, 8, 9 }.All(i => Val(f, i) == "N/A"));
				f.Close();
				Assert.Equal("33", File.ReadAllLines(Ui.InitPath)[2]);

				Form1 g = Connect(() => { var n = new Form1(); n.Show(); return n; });
				Assert.True(Ui.Pump(() => Val(g, 5) == "35 kPa" && Val(g, 0).EndsWith("  %")));
				Assert.Equal("N/A", Val(g, 1));
				g.Close();
			}
		}

		[Fact]
		public void FaultCodesOfTheCarAndOfTheEcuReadAndClear()
		{
			// Each list of codes starts with an empty (0000) code, which is left out.
			using (new Ecu("{\"ecudtc\":[0,0,113,1,0,3],\"obd\":{\"variant\":3,\"supported\":[0,1,2,3,4,5,7,8],\"dtc\":[[0,0],[1,113],[3,0],[4,32]],"
				+ "\"corr\":[0,1,2,3,4,5,4,3,2,1,0,-1,-2,-3,-2,-1,0],\"curve\":[120,160,20,25]}}"))
			{
				Form1 f = Connect(() => Ui.Open());
				var tabs = Ui.Get<TabControl>(f, "tabControl1");
				var list = Ui.Get<ListBox>(f, "listBoxOBDErrors");
				var text = Ui.Get<TextBox>(f, "textBoxOBDErrorsDescription");
				Ui.Click(Btn(f, 5));
				tabs.SelectedTab = Ui.Get<TabPage>(f, "tabPageOBD_Errors");
				Ui.Click(Ui.Get<Control>(f, "ButtonOBD_READ_ERS"));
				Assert.True(Ui.Pump(() => list.Items.Count == 3));
				Assert.Equal(new[] { "P0171", "P0300", "P0420" }, list.Items.Cast<string>());
				Assert.StartsWith("P0171 System Too Lean", text.Text);
				Assert.Equal("N/A", Val(f, 5));
				Ui.Click(Ui.Get<Control>(f, "ButtonOBD_CLEAR_ERS"));
				Assert.True(Ui.Pump(() => list.Items.Count == 0));
				Ui.Click(Ui.Get<Control>(f, "ButtonOBD_READ_ERS"));
				Assert.True(Ui.Pump(() => text.Text == L[1, 138]));

				Assert.True(Ui.Pump(() => Ui.Get<Control>(f, "ButtonOBDERead").Visible));
				Ui.Click(Ui.Get<Control>(f, "ButtonOBDERead"));
				Assert.True(Ui.Pump(() => list.Items.Count == 2));
				Assert.Equal(new[] { "P0171", "P0300" }, list.Items.Cast<string>());
				Assert.Equal(L[1, 269], Ui.Get<TextBox>(f, "textBoxOBDErrorsDescription2").Text);
				Ui.Click(Ui.Get<Control>(f, "ButtonOBDEClear"));
				Assert.True(Ui.Pump(() => list.Items.Count == 0 && text.Text == L[1, 268]));

				tabs.SelectedTab = Ui.Get<TabPage>(f, "tabPageSys_Errors");
				Assert.True(Ui.Pump(() => Val(f, 5) == "35 kPa"));
				f.Close();
			}
		}

		[Fact]
		public void Cmd64PacksOneByteForEachChosenReading()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open();
				Ui.Set(f, "Mask_OBD_config", (ushort)(1 << 1 | 1 << 8 | 1 << 9));
				Ui.Call(f, "Set_OBD_Param");
				byte[] c = Ui.Get<byte[]>(f, "Cmd64");
				Assert.Equal(new byte[] { 0x60, 6, 4, 4, 0, 0x20, 0x91, 0xA0 }, c.Take(8));
				Ui.Call(f, "buttonArrOBD_ClickButtonArea", Btn(f, 8), EventArgs.Empty);
				Assert.Equal(new byte[] { 0x60, 5, 4, 3, 0, 0x20, 0xA0 }, c.Take(7));
				Assert.Equal((ushort)(1 << 1 | 1 << 9), Ui.Get<ushort>(f, "OBD_AV_SET_Mask"));
				Assert.Equal("N/A", Val(f, 8));
				f.Close();
			}
		}

		[Fact]
		public void ClearCodesMapToBcdAndBackToTheListIndex()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open();
				byte[] c = Ui.Get<byte[]>(f, "Cmd32");
				Ui.Get<ComboBox>(f, "comboBoxOBDE1").SelectedIndex = 1;
				Ui.Get<ComboBox>(f, "comboBoxOBDE2").SelectedIndex = 2900;
				Ui.Get<ComboBox>(f, "comboBoxOBDE4").SelectedIndex = 321;
				Assert.Equal(new byte[] { 0x00, 0x01, 0x99, 0x29, 0, 0, 0x20, 0x04 }, c.Skip(5).Take(8));
				Ui.Get<ComboBox>(f, "comboBoxOBDE2").SelectedIndex = 0;
				Assert.Equal(new byte[] { 0, 0 }, c.Skip(7).Take(2));
				Func<byte, byte, int> back = (lo, hi) => (ushort)Ui.Call(f, "UshortToDec", lo, hi);
				Assert.Equal(1, back(0x00, 0x01));
				Assert.Equal(2900, back(0x99, 0x29));
				Assert.Equal(321, back(0x20, 0x04));
				Assert.Equal(0, back(0x99, 0x00));
				Assert.Equal(0, back(0x00, 0x30));
				f.Close();
			}
		}

		[Fact]
		public void ReadingValuesConvertToTheirUnits()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open();
				Func<string, ushort, string> s = (m, v) => (string)Ui.Call(f, m, v);
				Assert.Equal("-100  %", s("UStoStrPM100P", 0));
				Assert.Equal("56  %", s("UStoStrPM100P", 200));
				Assert.Equal("-40 °C", s("UStoStr0to215GC", 0));
				Assert.Equal("215 °C", s("UStoStr0to215GC", 255));
				Assert.Equal("50  %", s("UStoStr0to100P", 128));
				Assert.Equal("35 kPa", s("UStoStr0to255kPa", 35));
				Assert.Equal("0   °", s("UStoStrPM64G", 129));
				Assert.Equal("-64   °", s("UStoStrPM64G", 0));
				Assert.Equal("1  V", s("UStoStr0to1p275", 200));
				Assert.Equal("4  V", s("UStoStr0to8V", 32768));
				Assert.Equal("8  V", s("UStoStr0to8V", 65535));
				f.Close();
			}
		}
	}
}
