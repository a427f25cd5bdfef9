/*
 * Tests the vehicle file, the client file and loading a file into the ECU. Fill sets every field
 * the file holds to one of two sets, so any field that fails to load shows up as a differing line.
 * WriteAD renders the form's current values through the private Write_AD, line by line.
 * WhenFileDialog answers the modal open and save dialogs from a timer. Check_Error_File loads a
 * line array into the form and returns true, or shows "File is corrupted", returns false and
 * leaves the form as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class FileTests
	{
		/// <summary>
		/// Slider names without their prefix. Names with Corr but not Sum take "TrackBar" with a
		/// capital T, the others "trackBar".
		/// </summary>
		static readonly string[] Bars = { "RPMPtoG", "RPMGtoP", "RPMGtoPIdle", "MinGASTime", "MaxGASTime", "StartPulse", "MilSecPPH", "HtoS", "TempSwitch", "IgnGAS", "Dcold", "Dwarm", "PressSwitch", "TimeCyl", "SecPPH", "PWM", "SLDelay", "SelfCleaning", "TempGtoP", "TempCorrSumLow", "TempCorrSumHigh", "OBDRPM", "Reserve", "OneFour", "TwoFour", "ThreeFour", "PressCorrLow", "PressCorrHigh", "TempCorrLow", "TempCorrHigh" };
		static readonly string[] Boxes = { "FG", "RPMGtoPLed", "RPMGtoPIdleLed", "UseMap", "Together", "LowRes", "RPM2", "PAddNoGas", "CarsNoVac", "SwtoPOpenPI", "BSHtoS", "BSPtoG" };
		/// <summary>
		/// Row k holds the radio choices made by Fill(f, k), so the two sets pick different
		/// buttons.
		/// </summary>
		static readonly string[,] Radios = {
			{ "TCC_hand", "PCC_hand", "Lambda2", "Cyl6", "150hp", "BRC", "RAIL1", "CNG", "47K", "VPS2", "GPHighPAdd", "GPLowRtoP", "SL2" },
			{ "TCC_off", "PCC_off", "Lambda1", "Cyl5", "100hp", "MOTOR", "MATRIX", "LPG", "10K", "VPS3", "GPHighP", "GPLowP", "SL1" } };
		static readonly string[] Client = { "CustomerName", "CarNumber", "EngineNumber", "Km", "AddInfoC" };

		// Puts one of two sets of values into every field a vehicle file holds.
		static void Fill(Form1 f, int k)
		{
			foreach (string n in new[] { "textBoxAutomobile", "textBoxModel", "textBoxEngineType", "comboBoxYear", "comboBoxNozzles", "textBoxAddInfoA" })
				Ui.Get<Control>(f, n).Text = n.Substring(7) + k;
			for (int i = 0; i < 13; i++) Ui.Get<RadioButton>(f, "radioButton" + Radios[k, i]).Checked = true;
			foreach (string n in Bars)
			{
				var b = Ui.Get<gTrackBar.gTrackBar>(f, (n.Contains("Corr") && !n.Contains("Sum") ? "T" : "t") + "rackBar" + n);
				// Set 0 is one above the minimum and set 1 one below the maximum, so the two sets
				// differ in every slider.
				b.Value = k == 0 ? b.MinValue + 1 : b.MaxValue - 1;
			}
			foreach (string n in Boxes) Ui.Get<CheckBox>(f, "checkBox" + n).Checked = k == 0;
			foreach (string n in new[] { "HighRPMPtimePA", "HighRPMPA", "HighRPMfrom", "HighRPMto", "LowRPM" })
			{ var u = Ui.Get<NumericUpDown>(f, "numericUpDownGP" + n); u.Value = u.Minimum + u.Increment * (k + 1); }
			byte[] kf = Ui.Get<byte[]>(f, "akoefWork"), tt = Ui.Get<byte[]>(f, "TempTable");
			// 192 cells fill the 16 x 12 MAP table: cell i goes to row i / 12 and column i % 12.
			for (int i = 0; i < 192; i++) Ui.Get<byte[,]>(f, "MAPTable")[i / 12, i % 12] = (byte)(i + k);
			for (int i = 0; i < 32; i++) kf[i] = (byte)(16 + i + k);
			for (int i = 0; i < 5; i++) tt[i] = (byte)(200 - i * 40 - k);
			Ui.Set(f, "Support_TSensor", (byte)(7 - k));
			Ui.Set(f, "Support_PSensor", (byte)(7 - k));
			Ui.Set(f, "PressWork", (byte)(50 + k));
			Ui.Set(f, "PressStep", (byte)(2 + k));
			Ui.Set(f, "UsingCable", (byte)k);
			Ui.Set(f, "DrivingMode", (byte)(2 * k));
		}

		static string[] WriteAD(Form1 f)
		{
			var ms = new MemoryStream();
			var sw = new StreamWriter(ms);
			Ui.Call(f, "Write_AD", sw);
			sw.Flush();
			// TrimEnd drops the final line break, so the split ends with no empty entry.
			return new StreamReader(new MemoryStream(ms.ToArray())).ReadToEnd().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
		}

		// Answers the save/open dialog the code opens with a file name (null keeps the suggested one).
		static void WhenFileDialog(Form1 f, string dialog, string path)
		{
			FileDialog d = Ui.Get<FileDialog>(f, dialog);
			// Reads the dialog's private fields by name through reflection.
			Func<string, object> g = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				// The dialog is modal, so the timer ticks run inside its loop until its form is
				// visible.
				if (!((Form)g("form")).Visible) return;
				t.Stop(); t.Dispose();
				if (path != null) ((ComboBox)g("fileNameComboBox")).Text = path;
				((Button)g("openSaveButton")).PerformClick();
			};
			t.Start();
		}

		static Form1 Start()
		{
			Ui.Set(typeof(Form1), "FL_Connected", false);
			Form1 f = Ui.Connect();
			Ui.Get<TabControl>(f, "tabControl1").SelectedTab = Ui.Get<TabPage>(f, "tabPageDB");
			// The start-up reads end with the last MAP page (the stand-in's MAP is not 0).
			Ui.Pump(() => Ui.Get<byte[,]>(f, "MAPTable")[15, 11] != 0);
			Ui.Pump(() => false, 500);
			return f;
		}

		static void Click(Form1 f, string b) { Ui.Click(Ui.Get<Control>(f, b)); }

		/// <summary>
		/// The handler is armed before act, because act may block on the modal box. Returns null if
		/// no box shows within 2 s.
		/// </summary>
		static string Message(Action act)
		{
			string m = null;
			Ui.WhenMessage(s => m = s);
			act();
			Ui.Pump(() => m != null, 2000);
			return m;
		}

		[Fact]
		public void SavedVehicleFileLoadsBackEveryValue()
		{
			using (new Ecu())
			{
				Form1 f = Start();
				Fill(f, 0);
				string[] a = WriteAD(f), b;
				string path = Path.Combine(Application.StartupPath, "AutomobileData", "Automobile0", "Model0_EngineType0.cng");
				// Deleted first, so the assertion reads the file this save writes.
				File.Delete(path);
				WhenFileDialog(f, "saveFileDialogAD", null);
				Click(f, "buttonSaveAD");
				Assert.Equal(a, File.ReadAllLines(path));
				Fill(f, 1);
				b = WriteAD(f);
				WhenFileDialog(f, "openFileDialogAD", path);
				Click(f, "buttonLoadAD");
				// The form held set 1 before the load, and every line now reads set 0 again.
				Assert.Equal(a, WriteAD(f));
				Assert.True(Ui.Get<Control>(f, "buttonLoadECU").Visible);
				// Every field came from the file but Overlap, Volt_Call, the five 255 places and the ramps' 0 points.
				Assert.Equal(new[] { 22, 38, 43, 44, 45, 46, 47, 80, 96, 97 }, Enumerable.Range(0, a.Length).Where(i => a[i] == b[i]));
				f.Close();
			}
		}

		[Fact]
		public void ClientFileRoundTripsTheCustomerFieldsAndNeedsThePlate()
		{
			using (new Ecu())
			{
				Form1 f = Start();
				Fill(f, 0);
				// CarNumber is left empty at first. Saving then shows message 80 and writes no
				// file, and the plate typed next gives the name AB123.cnt.
				foreach (string n in Client) Ui.Get<Control>(f, "textBox" + n).Text = n == "CarNumber" ? "" : n;
				var date = Ui.Get<DateTimePicker>(f, "dateTimePicker1");
				date.Value = new DateTime(2021, 3, 4);
				string dir = Path.Combine(Application.StartupPath, "ClientData"), path = Path.Combine(dir, "Automobile0_Model0_AB123.cnt");
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
				Assert.Equal(Form1.Languages[Form1.SelLang, 80], Message(() => Click(f, "buttonSaveCD")));
				Assert.Empty(Directory.GetFiles(dir));
				Ui.Get<Control>(f, "textBoxCarNumber").Text = "AB123";
				string[] a = WriteAD(f);
				WhenFileDialog(f, "saveFileDialogAD", null);
				Click(f, "buttonSaveCD");
				string[] c = { "CustomerName", "AB123", "EngineNumber", "Km", date.Text, "AddInfoC" };
				// A client file is the vehicle lines, a ClientData line, then the five customer
				// fields with the date text before AddInfoC.
				Assert.Equal(a.Concat(new[] { "ClientData" }).Concat(c), File.ReadAllLines(path));
				Fill(f, 1);
				foreach (string n in Client) Ui.Get<Control>(f, "textBox" + n).Text = "x";
				date.Value = new DateTime(2020, 1, 1);
				WhenFileDialog(f, "openFileDialogAD", path);
				Click(f, "buttonLoadCD");
				Assert.Equal(a, WriteAD(f));
				// The five text boxes come back from the file, and the date is checked on its own
				// below.
				Assert.Equal(c.Where(s => s != date.Text), Client.Select(n => Ui.Get<Control>(f, "textBox" + n).Text));
				Assert.Equal(new DateTime(2021, 3, 4), date.Value.Date);
				f.Close();
			}
		}

		[Fact]
		public void LoadToEcuPutsTheFileIntoTheEcu()
		{
			string[] a;
			using (new Ecu())
			{
				Form1 f = Start();
				Fill(f, 0);
				a = WriteAD(f);
				f.Close();
			}
			using (new Ecu())
			{
				Form1 f = Start();
				// A fresh process starts from its own state. Loading set 0 into this window is
				// what buttonLoadECU then sends.
				Assert.True((bool)Ui.Call(f, "Check_Error_File", a, (byte)0));
				Assert.Equal(Form1.Languages[Form1.SelLang, 82], Message(() => Click(f, "buttonLoadECU")));
				Ui.Pump(() => false, 1500);
				f.Close();
				f = Start();
				// Only lines from index 6 on are compared, after polling until they match or the
				// default wait runs out.
				Ui.Pump(() => a.Skip(6).SequenceEqual(WriteAD(f).Skip(6)));
				Assert.Equal(a.Skip(6), WriteAD(f).Skip(6));
				f.Close();
			}
		}

		[Fact]
		public void BadFilesShowTheMessageAndLeaveTheForm()
		{
			using (new Ecu())
			{
				Form1 f = Start();
				Fill(f, 0);
				string[] a = WriteAD(f), b;
				Fill(f, 1);
				b = WriteAD(f);
				Func<string[], bool> load = s => (bool)Ui.Call(f, "Check_Error_File", s, (byte)0);
				string[] range = (string[])a.Clone(), opt = (string[])a.Clone();
				range[6] = "51";
				opt[114] = "3";
				foreach (string[] s in new[] { a.Take(68).ToArray(), range, opt })
				{
					Assert.Equal("File is corrupted", Message(() => Assert.False(load(s))));
					Assert.Equal(b, WriteAD(f));
				}
				string cut = Path.Combine(Path.GetTempPath(), "cut.lpg");
				// A file of 100 lines, loaded through the dialog, must fail the same way.
				File.WriteAllLines(cut, a.Take(100));
				WhenFileDialog(f, "openFileDialogAD", cut);
				Assert.Equal("File is corrupted", Message(() => Click(f, "buttonLoadAD")));
				Assert.Equal(b, WriteAD(f));
				// Files older than 1.18 lack fields 113..125 (or 124..125): those keep the form's values.
				foreach (int n in new[] { 113, 124 })
				{
					Fill(f, 1);
					Assert.True(load(a.Take(n).ToArray()));
					Assert.Equal(a.Take(n).Concat(b.Skip(n)), WriteAD(f));
				}
				File.Delete(cut);
				f.Close();
			}
		}
	}
}
