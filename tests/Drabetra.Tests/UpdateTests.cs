using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class UpdateTests
	{
		// Two 256-byte blocks of firmware, with 0x04, 0x05 and 0x55 among them.
		static readonly byte[] Data = Enumerable.Range(0, 512).Select(i => (byte)(i * 7 + 3)).ToArray();

		// A .frw for the stand-in (HW 1.0.0.3, FW 3.0.0.fw1): 32 data lines, the checksum row with offset k, the version row.
		static string[] Frw(int k, byte fw1)
		{
			var s = new byte[16];
			byte[] v = { 1, 0, 0, 3, 3, 0, 0, fw1 };
			Func<int, Func<int, int>, string> line = (n, b) => (n * 16).ToString("X6") + string.Concat(Enumerable.Range(0, 16).Select(j => " " + b(j).ToString("X2")));
			var l = Enumerable.Range(0, 32).Select(i => line(i, j => { s[j] += Data[i * 16 + j]; return Data[i * 16 + j]; })).ToList();
			l.Add(line(32, j => (0xFF - s[j] + k) & 0xFF));
			l.Add(line(33, j => j < 8 ? 0xFF - ((0xFF - s[j]) ^ v[j]) : 0));
			return l.ToArray();
		}

		// Clicks Open and answers its file dialog (Mono's) with a file of the given lines, or cancels it (null).
		static void Open(UpdateForm d, string[] lines)
		{
			string p = Path.Combine(Path.GetTempPath(), "frw-test.frw");
			if (lines != null) File.WriteAllLines(p, lines);
			var t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.Visible && f.GetType().Assembly == typeof(Form).Assembly)
					{
						t.Dispose();
						f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = p;
						((Button)(lines == null ? f.CancelButton : f.AcceptButton)).PerformClick();
						return;
					}
			};
			t.Start();
			Ui.Click(d.buttonUpdateOpen);
		}

		static string Shown(UpdateForm d)
		{
			return string.Join(" ", new[] { "labelFileCylVal", "labelFileHwVal", "labelFileFwVal" }.Select(n => Ui.Get<Control>(d, n).Text)) + " " + d.buttonSend.Visible;
		}

		[Fact]
		public void SendWritesTheFileThroughTheBootloaderAndReconnects()
		{
			using (var ecu = new Ecu())
			{
				Form1 f = Ui.Connect();
				string shown = null, label = null;
				bool full = false, reset = false, back = false;
				Ui.WhenShown<UpdateForm>(d =>
				{
					try
					{
						Open(d, Frw(4, 7));
						shown = Shown(d);
						Ui.Click(d.buttonSend);
						reset = Ui.Pump(() => !Form1.FL_StartBoot, 20000);
						label = d.labelUpdate.Text;
						full = d.progressBarBoot.Value == d.progressBarBoot.Maximum;
						back = !Form1.FL_Connected && Ui.Pump(() => Form1.FL_Connected && Form1.Cnt_Comm < 5);
					}
					finally { d.Close(); }
				});
				Ui.Click(Ui.Get<Control>(f, "cButtonUpdate"));
				Assert.Equal("4 1.0.0.3 3.0.0.7 True", shown);
				Assert.True(reset);
				Assert.Equal(Form1.Languages[1, 127], label);
				Assert.True(full);
				Assert.True(back);
				string flash = Regex.Match(File.ReadAllText(ecu.State), "\"flash\": \"(\\w*)\"").Groups[1].Value;
				Assert.Equal(BitConverter.ToString(Data).Replace("-", "").ToLower(), flash);
				f.Close();
			}
		}

		[Fact]
		public void OpenRefusesFilesForOtherCylindersOrVersionsAndDamagedFiles()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Connect();
				UpdateForm d = Ui.Get<UpdateForm>(f, "up");
				d.Show();
				string[,] L = Form1.Languages;
				foreach (int k in new[] { 6, 8 })
				{
					Open(d, Frw(k, 7));
					Assert.Equal(k + " 1.0.0.3 3.0.0.7 False", Shown(d));
					Assert.Equal(L[1, 129], d.labelUpdate.Text);
				}
				Open(d, Frw(4, 8));
				Assert.Equal("4 1.0.0.3 3.0.0.8 False", Shown(d));
				Assert.Equal(L[1, 211], d.labelUpdate.Text);
				// A changed data byte no longer fits the checksum row; a cut line does not parse.
				string[] bad = Frw(4, 7);
				bad[5] = bad[5].Substring(0, 7) + "34" + bad[5].Substring(9);
				d.labelUpdate.Text = "";
				Open(d, bad);
				Assert.Equal(L[1, 130], d.labelUpdate.Text);
				bad[5] = bad[5].Substring(0, 30);
				d.labelUpdate.Text = "";
				Open(d, bad);
				Assert.Equal(L[1, 130], d.labelUpdate.Text);
				// After a good file, a cancelled dialog keeps it and a damaged file takes Send away.
				Open(d, Frw(4, 7));
				Open(d, null);
				Assert.Equal("4 1.0.0.3 3.0.0.7 True", Shown(d));
				Assert.Equal(Data, Form1.brarr.Take(512));
				Open(d, bad);
				Assert.Equal(L[1, 130], d.labelUpdate.Text);
				Assert.False(d.buttonSend.Visible);
				d.Close();
				f.Close();
			}
		}
	}
}
