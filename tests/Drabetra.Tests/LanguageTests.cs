/*
 * Tests the language dialog. Choosing Deutsch makes row 9 of Languages the selected row and
 * relabels tabs, buttons and group boxes, and Init.txt keeps the choice for a new Form1. It also
 * checks that each of the 18 rows has text at every index the program uses.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class LanguageTests
	{
		[Fact]
		public void ChosenLanguageRelabelsTheWindowAndIsKeptForTheNextStart()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open("English");
				Ui.WhenShown<PortSettingsForm>(d =>
				{
					Ui.Get<ComboBox>(d, "comboBoxLang").SelectedItem = "Deutsch";
					d.DialogResult = DialogResult.OK;
				});
				Ui.Click(Ui.Get<Control>(f, "ButtonCOMLang"));
				string[,] L = Form1.Languages;
				// Deutsch is row 9 of Languages.
				Assert.Equal(9, Form1.SelLang);
				Assert.Equal(L[9, 190] + "(F1)", Ui.Get<Control>(f, "tabPageSetup").Text);
				Assert.Equal(L[9, 11] + "(P)", Ui.Get<Control>(f, "ButtonPetrol").Text);
				Assert.Equal(L[9, 58], Ui.Get<Control>(f, "groupBoxAutoData").Text);
				f.Close();
				Assert.Equal("Deutsch", File.ReadAllLines(Ui.InitPath)[1]);
				f = new Form1();
				Assert.Equal(L[9, 141] + "(F8)", Ui.Get<Control>(f, "tabPageOBD_Errors").Text);
				f.Close();
				int[] used = TextsTests.UsedIndexes();
				// UsedIndexes comes from TextsTests, and every row must have a non-empty text at
				// each of those indexes.
				for (int r = 0; r < 18; r++)
					Assert.DoesNotContain(used, n => string.IsNullOrEmpty(L[r, n]));
			}
		}
	}
}
