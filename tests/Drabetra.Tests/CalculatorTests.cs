/*
 * Tests the nozzle calculator dialog. Calculate arms a handler that waits for the Calculator to be
 * shown, applies one change, clicks calculate, reads labelCalc and closes the dialog. Only after
 * that does it click the main window's button, because opening the modal dialog blocks until the
 * handler closes it.
 */
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class CalculatorTests
	{
		static string Calculate(Form1 f, System.Action<Calculator> change)
		{
			// Stays null if no Calculator appears, so the comparison in the test then fails.
			string shown = null;
			Ui.WhenShown<Calculator>(c =>
			{
				change(c);
				Ui.Click(Ui.Get<Control>(c, "buttonCalculateN"));
				shown = Ui.Get<Label>(c, "labelCalc").Text;
				c.Close();
			});
			Ui.Click(Ui.Get<Control>(f, "ButtonNozzlesCalc"));
			return shown;
		}

		[Fact]
		public void CalculatorTakesTheWindowsChoicesAndComputesTheNozzle()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Connect();
				Ui.ReadOut(f);
				Ui.Get<RadioButton>(f, "radioButtonCyl4").Checked = true;
				Ui.Get<RadioButton>(f, "radioButton150hp").Checked = true;  // index 2: the calculator starts on 120 HP
				Ui.Get<RadioButton>(f, "radioButtonGAMA01").Checked = true; // 1.50 bar
				string mm = Form1.Languages[1, 175];
				Assert.Equal(mm + "2 mm", Calculate(f, c => { }));
				// Each call opens a new dialog. The change made in one call therefore shows only
				// in that call's result: 2.3 mm here, then 2.1 mm with the RPM/2 box instead.
				Assert.Equal(mm + "2.3 mm", Calculate(f, c => Ui.Get<gTrackBar.gTrackBar>(c, "trackBarReducerCalcN").Value = 100));
				Assert.Equal(mm + "2.1 mm", Calculate(f, c => Ui.Get<CheckBox>(c, "checkBoxRPM2Calc").Checked = true));
				Ui.Get<RadioButton>(f, "radioButtonCyl8").Checked = true;
				Assert.Equal(mm + "1.7 mm", Calculate(f, c => { })); // the slider keeps 1.00 bar, RPM/2 follows the window again
				f.Close();
			}
		}
	}
}
