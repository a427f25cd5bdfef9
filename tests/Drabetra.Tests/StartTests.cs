using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartBuildsTheWindowAndReadsInitTxtBack()
		{
			using (new Ecu())
			{
				File.WriteAllLines(Ui.InitPath, new[] { Ecu.Port, "English", "5", "1" });
				Form1 f = new Form1();
				f.Show();
				Application.DoEvents();
				var tabs = Ui.Get<TabControl>(f, "tabControl1");
				Assert.Equal(13, tabs.TabPages.Count);
				Assert.Equal(Ecu.Port, Ui.Get<string>(f, "SPort"));
				Assert.Equal((ushort)5, Ui.Get<ushort>(f, "Mask_OBD_config"));
				Assert.Equal(Form1.Languages[1, 179], Ui.Get<Control>(f, "buttonPressTypeN").Text);
				Assert.True(Ui.Get<System.IO.Ports.SerialPort>(f, "sp").IsOpen);
				File.Delete(Ui.InitPath);
				f.Close();
				Assert.Equal(new[] { Ecu.Port, "English", "5", "1" }, File.ReadAllLines(Ui.InitPath));
			}
		}

		[Fact]
		public void SettingsDialogChoosesThePortThatIsOpenedAndKeepsItInInitTxt()
		{
			using (new Ecu())
			{
				string msg = null;
				Ui.WhenMessage(m => msg = m);
				Form1 f = Ui.Open("English", "/dev/ttyACM99");
				Assert.Equal("COM Port Busy", msg);
				Ui.WhenShown<PortSettingsForm>(d =>
				{
					Ui.Get<ComboBox>(d, "comboBoxPort").Text = Ecu.Port;
					Ui.Get<ComboBox>(d, "comboBoxLang").SelectedItem = "English";
					d.DialogResult = DialogResult.OK;
				});
				Ui.Click(Ui.Get<Control>(f, "ButtonCOMLang"));
				var sp = Ui.Get<System.IO.Ports.SerialPort>(f, "sp");
				Assert.True(sp.IsOpen);
				Assert.Equal(Ecu.Port, sp.PortName);
				Assert.True(Ui.Pump(() => Ui.Get<bool>(typeof(Form1), "FL_Connected")));
				f.Close();
				Assert.Equal(new[] { Ecu.Port, "English" }, new[] { File.ReadAllLines(Ui.InitPath)[0], File.ReadAllLines(Ui.InitPath)[1] });
			}
		}
	}
}
