/*
 * Tests a live connection: the read-out, the live values, recovery after the Ecu process is
 * killed, and the fuel, cylinder and valve buttons. The buttons' colours and ST1Cyl_Old and
 * ST2Cyl_Old follow the live packets.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class LiveTests
	{
		static bool Connected { get { return Ui.Get<bool>(typeof(Form1), "FL_Connected"); } }

		static Color Fill(Form1 f, string name, int i = -1)
		{
			object b = i < 0 ? Ui.Get<object>(f, name) : Ui.Get<CButtonLib.CButton[]>(f, name)[i];
			// The second colour of the button's ColorFillBlend is the one these tests compare.
			return Ui.Get<CButtonLib.cBlendItems>(b, "ColorFillBlend").iColor[1];
		}

		[Fact]
		public void ConnectReadsTheEcuOutFollowsItsLivePacketsAndComesBackAfterEachLinkLoss()
		{
			using (var ecu = new Ecu("{\"ver\":[4,1,0,0,4,3,0,0,9],\"rtemp\":[200,100,60,30,5]}"))
			{
				Form1 f = Ui.Open();
				var cyl = Ui.Get<Control>(f, "comboBoxCyl");
				Assert.NotEqual("4", cyl.Text);
				var lamp = Ui.Get<Control>(f, "LabelComm");
				var rpm = Ui.Get<Control>(f, "GlabelRPM");
				// Waits for the link, a non-empty RPM, 4 cylinders from the read-out, and
				// FL_ReducerTemp cleared.
				Assert.True(Ui.Pump(() => Connected && rpm.Text != "" && cyl.Text == "4" && Ui.Get<bool>(f, "FL_ReducerTemp") == false, 10000));
				Assert.Equal(Color.Green, lamp.ForeColor);
				Assert.Equal("1.0.0.4", Ui.Get<Control>(f, "LabelHV").Text);
				Assert.Equal("3.0.0.9", Ui.Get<Control>(f, "LabelSV").Text);
				Assert.Equal("200", Ui.Get<DataGridView>(f, "dataGridViewTemp").Rows[0].Cells[0].Value);
				Assert.InRange(int.Parse(rpm.Text), 785, 815);
				Assert.Matches(@"^(2\.99|3\.0[01]) ms$", Ui.Get<Control>(f, "GlabelBenzinInjTime").Text);
				Assert.Equal("13.8V", Ui.Get<Control>(f, "GlabelBatteryVoltage").Text);

				// Three times in a row: stop the process, see the lamp turn red, restart it and
				// see the link come back green.
				for (int i = 0; i < 3; i++)
				{
					ecu.Stop();
					Assert.True(Ui.Pump(() => !Connected, 8000));
					Ui.Pump(() => false, 200);
					Assert.Equal(Color.Red, lamp.ForeColor);
					ecu.Start();
					Assert.True(Ui.Pump(() => Connected && lamp.ForeColor == Color.Green, 8000));
				}
				f.Close();
			}
		}

		[Fact]
		public void GasThenACylinderTheValveAndPetrolComeBackFromTheLivePacket()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Connect();
				Ui.Click(Ui.Get<Control>(f, "ButtonGAS"));
				Assert.True(Ui.Pump(() => Ui.Get<bool>(f, "FL_Fuel"), 4000));
				// 0x0F has all four cylinder bits set, and ST2Cyl_Old is 1 with the valve open.
				Assert.True(Ui.Pump(() => Ui.Get<byte>(f, "ST1Cyl_Old") == 0x0F && Ui.Get<byte>(f, "ST2Cyl_Old") == 1, 3000));
				Assert.Equal(Color.Blue, Fill(f, "ButtonGAS"));
				Assert.Equal(Color.Gray, Fill(f, "ButtonPetrol"));
				Assert.NotEqual("0.00 ms", Ui.Get<Control>(f, "GlabelLPGInjTime").Text);

				Ui.Click(Ui.Get<CButtonLib.CButton[]>(f, "roundButtonArr")[1]);
				// Clicking cylinder button 1 clears bit 1, so 0x0F becomes 0x0D. Key 4 clears bit
				// 3, so 0x0D becomes 0x05, and the cylinders show blue, yellow, blue, yellow.
				Assert.True(Ui.Pump(() => Ui.Get<byte>(f, "ST1Cyl_Old") == 0x0D, 3000));
				Ui.Call(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.D4));
				Assert.True(Ui.Pump(() => Ui.Get<byte>(f, "ST1Cyl_Old") == 0x05, 3000));
				Assert.Equal(new[] { Color.Blue, Color.Yellow, Color.Blue, Color.Yellow }, new[] { 0, 1, 2, 3 }.Select(i => Fill(f, "roundButtonArr", i)));
				Ui.Click(Ui.Get<Control>(f, "ButtonGASValve"));
				Assert.True(Ui.Pump(() => Ui.Get<byte>(f, "ST2Cyl_Old") == 0, 3000));
				Assert.Equal(Color.Gray, Fill(f, "ButtonGASValve"));

				// Key P returns to petrol: FL_Fuel clears, every cylinder bit clears and the
				// buttons turn yellow.
				Ui.Call(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.P));
				Assert.True(Ui.Pump(() => !Ui.Get<bool>(f, "FL_Fuel") && Ui.Get<byte>(f, "ST1Cyl_Old") == 0, 3000));
				Assert.Equal(Color.Yellow, Fill(f, "ButtonPetrol"));
				Assert.Equal(Color.Yellow, Fill(f, "roundButtonArr", 0));
				f.Close();
			}
		}
	}
}
