/*
 * Tests the coefficient table: the 32 spin boxes, the byte table akoefWork behind them, and the
 * rules that tie them together. HextoOne maps a raw byte to the coefficient a spin box shows.
 * Offline windows open on a port that fails, so they check the scale, the curve buttons, the
 * scroll bar and the mode chain without an ECU. ConnectRead windows talk to the Ecu process, which
 * keeps its state file across Stop and Start. That lets a saved table and an auto-tuning run be
 * checked against what comes back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class CoefTests
	{
		/// <summary>
		/// One spin box per table cell, indexes 0 to 31.
		/// </summary>
		static NumericUpDown[] Nud(Form1 f) { return Ui.Get<NumericUpDown[]>(f, "numericUpDownArr"); }

		/// <summary>
		/// Clones the array, so a snapshot keeps its values while the form goes on editing its own
		/// array.
		/// </summary>
		static byte[] Work(Form1 f) { return (byte[])Ui.Get<byte[]>(f, "akoefWork").Clone(); }

		// A window without the ECU (its port does not open), for the rules alone.
		static Form1 Offline()
		{
			// Closes the next message box, so a box shown when the port fails to open cannot block
			// the test.
			Ui.WhenMessage(m => { });
			return Ui.Open("English", "/dev/ttyCoefNone");
		}

		// Connects and waits for the 0x89 table read.
		static Form1 ConnectRead()
		{
			Form1 f = Ui.Connect();
			// The read has ended once the last point has moved off 1 and FL_ReadEE_Koef is cleared
			// again.
			Assert.True(Ui.Pump(() => Nud(f)[31].Value != 1M && !Ui.Get<bool>(f, "FL_ReadEE_Koef")));
			return f;
		}

		[Fact]
		public void EditedPointIsSavedAndReadBackAfterAReconnect()
		{
			using (var ecu = new Ecu("{\"mode\": 2}"))
			{
				Form1 f = ConnectRead();
				Image img = Ui.Get<PictureBox>(f, "pictureBoxGraph").Image;
				// After three clicks, point 10 shows 1.46 and is stored as raw 59. Its neighbours
				// 9 and 11 rise above 0x33, while point 15 stays at 0x33.
				for (int i = 0; i < 3; i++)
					Ui.Click(Ui.Get<Control>(f, "buttonM2loadP"));
				Assert.NotSame(img, Ui.Get<PictureBox>(f, "pictureBoxGraph").Image);
				Assert.Equal("1.46", Ui.Get<Label>(f, "LabelKoef10").Text);
				byte[] w = Work(f);
				Assert.Equal(59, w[10]);
				Assert.True(w[9] > 0x33 && w[11] > 0x33 && w[15] == 0x33);
				Ui.Click(Ui.Get<Control>(f, "buttonSaveN"));
				// Gives the save 500 ms to reach the Ecu process before the window closes.
				Ui.Pump(() => false, 500);
				f.Close();
				ecu.Stop();
				// The restarted process reads the same state file, so the saved table must come
				// back unchanged.
				ecu.Start();
				Form1 g = ConnectRead();
				Assert.Equal(w, Work(g));
				// Each spin box shows HextoOne of the byte read back for its cell.
				Assert.Equal(w.Select(b => (decimal)g.HextoOne(b)), Nud(g).Select(n => n.Value));
				// The first checked mode is 2, the mode the state file was seeded with.
				Assert.Equal(2, Ui.Get<CheckedListBox>(g, "checkedListBox4").CheckedIndices[0]);
				g.Close();
			}
		}

		[Fact]
		public void AutoTuningFindsTheEngineCoefficientAndFillsTheCurve()
		{
			using (new Ecu())
			{
				Form1 f = ConnectRead();
				Ui.Click(Ui.Get<Control>(f, "buttonSAutoTuningN"));
				// Auto tuning is driven step by step. The test waits up to 15 s for step 3, clicks
				// next twice 300 ms apart, then waits up to 90 s for the run to return to step 0.
				Assert.True(Ui.Pump(() => Ui.Get<int>(f, "Alg_Step") == 3, 15000));
				Ui.Click(Ui.Get<Control>(f, "buttonATNextN"));
				Ui.Pump(() => false, 300);
				Ui.Click(Ui.Get<Control>(f, "buttonATNextN"));
				Assert.True(Ui.Pump(() => Ui.Get<int>(f, "Alg_Step") == 0, 90000));
				Assert.Equal("OK", Ui.Get<Label>(f, "labelKoef2").Text);
				// the stand-in's engine needs 1.5 (raw 64) on gas, at cell 3 (3 ms)
				byte[] w = Work(f);
				Assert.InRange(w[3], 63, 65);
				// Every cell from 3 on holds the found value, and cells 0 to 2 rise strictly
				// towards it.
				Assert.All(w.Skip(3), b => Assert.Equal(w[3], b));
				Assert.True(w[0] < w[1] && w[1] < w[2] && w[2] < w[3]);
				f.Close();
			}
		}

		[Fact]
		public void ModeChainFollowsTheEditedModeClampedAt0xBFAndAModeSwitchShowsItsValues()
		{
			Form1 f = Offline();
			// With every ModeTable entry at 10, an edit in one mode rewrites the same cell in the
			// other modes, 10 apart, clamped to 0 and 0xBF. Raw 180 in mode 0 gives 190 in mode 1
			// and 191 in mode 2. Raw 15 in mode 2 gives 5 in mode 1 and 0 in mode 0.
			Ui.Set(f, "FL_MustCalcKoef", true);
			int[,] mt = new int[2, 32];
			for (int i = 0; i < 32; i++) { mt[0, i] = 10; mt[1, i] = 10; }
			Ui.Set(f, "ModeTable", mt);
			// Not cloned, so a shows every later change as it happens.
			var a = Ui.Get<byte[,]>(f, "akoefArr");
			Action<byte, int, byte> edit = (mode, s, raw) => { Ui.Set(f, "DrivingMode", mode); Nud(f)[s].Value = (decimal)f.HextoOne(raw); };
			edit(0, 3, 180);
			Assert.Equal(new byte[] { 180, 190, 191 }, new[] { a[0, 3], a[1, 3], a[2, 3] });
			edit(1, 4, 185);
			Assert.Equal(new byte[] { 175, 185, 191 }, new[] { a[0, 4], a[1, 4], a[2, 4] });
			edit(2, 5, 15);
			Assert.Equal(new byte[] { 0, 5, 15 }, new[] { a[0, 5], a[1, 5], a[2, 5] });
			// Selecting mode 0 loads its row into the work table (cells 3 to 5 read 180, 175, 0)
			// and checks item 0 of checkedListBox3.
			Ui.Get<CheckedListBox>(f, "checkedListBox4").SelectedIndex = 0;
			Assert.Equal(new byte[] { 180, 175, 0 }, Work(f).Skip(3).Take(3));
			Assert.Equal(CheckState.Checked, Ui.Get<CheckedListBox>(f, "checkedListBox3").GetItemCheckState(0));
			f.Close();
		}

		[Fact]
		public void CoefficientAndByteScaleRoundTripThroughThePoints()
		{
			Form1 f = Offline();
			NumericUpDown n = Nud(f)[7];
			// Every raw value from 0 to 0xBF goes through HextoOne and the spin box back to the
			// same byte.
			for (int raw = 0; raw <= 0xBF; raw++)
			{
				n.Value = (decimal)f.HextoOne((byte)raw);
				Assert.Equal(raw, Work(f)[7]);
			}
			Assert.Equal(2.0f, f.HextoOne(128));
			// The top coefficient 2.5 stores 0xBF and 1.4 stores 0x33. Raw 59 in the save test
			// sits 8 steps above 0x33 and shows 1.46.
			n.Value = 2.5M;
			Assert.Equal(0xBF, Work(f)[7]);
			n.Value = 1.4M;
			Assert.Equal(0x33, Work(f)[7]);
			f.Close();
		}

		[Fact]
		public void CurveButtonsMoveTheAnchorAndBowTheSegmentsBetween()
		{
			Form1 f = Offline();
			NumericUpDown[] n = Nud(f);
			decimal[] v = { 1.00M, 1.50M, 1.50M, 2.00M, 2.00M, 2.00M, 1.38M };
			int[] at = { 0, 5, 10, 15, 20, 25, 31 };
			// Seven anchors sit at cells 0, 5, 10, 15, 20, 25 and 31, and the buttons move one
			// anchor by 0.02.
			for (int i = 0; i < 7; i++) n[at[i]].Value = v[i];
			// shape 0 (0..10) goes past the straight line, shape 1 (10..31) stops short of it
			Ui.Click(Ui.Get<Control>(f, "buttonSloadP"));
			// Anchor 0 goes from 1.00 to 1.02. A straight line to 1.50 would give 1.116, 1.212,
			// 1.308 and 1.404 for cells 1 to 4, and the curve lies above each of these.
			Assert.Equal(new[] { 1.02M, 1.1256M, 1.2504M, 1.3656M, 1.4424M, 1.50M }, n.Take(6).Select(x => x.Value));
			Ui.Click(Ui.Get<Control>(f, "buttonM2loadM"));
			Assert.Equal(new[] { 1.48M, 1.5736M, 1.6464M, 1.7296M, 1.8544M, 2.00M }, n.Skip(10).Take(6).Select(x => x.Value));
			// Lowering anchor 10 to 1.48 also redraws the segment before it: cell 6 becomes
			// 1.4956.
			Assert.Equal(1.4956M, n[6].Value);
			// the last segment spans 6 steps: 26..30
			Ui.Click(Ui.Get<Control>(f, "buttonLloadP"));
			// The last anchor moves from 1.38 to 1.40, and cells 26 to 30 are refilled between it
			// and cell 25.
			Assert.Equal(new[] { 2.00M, 1.91M, 1.84M, 1.76M, 1.64M, 1.55M, 1.40M }, n.Skip(25).Select(x => x.Value));
			// the anchor snaps to the spin box limits
			n[31].Value = 2.49M;
			Ui.Click(Ui.Get<Control>(f, "buttonLloadP"));
			// 2.49 + 0.02 is capped at 2.5, and below, 1.01 - 0.02 stops at 1.0.
			Assert.Equal(2.5M, n[31].Value);
			n[0].Value = 1.01M;
			Ui.Click(Ui.Get<Control>(f, "buttonSloadM"));
			Assert.Equal(1.0M, n[0].Value);
			f.Close();
		}

		[Fact]
		public void ScrollBarMovesTheWholeCurveDownNoFurtherThanItsLowestPointAllows()
		{
			Form1 f = Offline();
			NumericUpDown[] n = Nud(f);
			for (int i = 0; i < 32; i++) n[i].Value = i == 5 ? 1.2M : 1.5M;
			// down by 0.5 for the first point, cut to the 0.2 that point 5 has above 1.0
			Ui.Get<VScrollBar>(f, "vScrollBar1").Value = 255;
			Assert.Equal(new[] { 1.3M, 1.0M }, new[] { n[0].Value, n[5].Value });
			// Every other point drops from 1.5 by the same 0.2 and ends at 1.3.
			Assert.All(n.Where((x, i) => i != 5), x => Assert.Equal(1.3M, x.Value));
			f.Close();
		}
	}
}
