using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class TextsTests
	{
		// Every literal index the program's code reads from Languages.
		public static int[] UsedIndexes()
		{
			return Directory.GetFiles(Path.Combine(Ecu.Root, "src"), "*.cs")
				.SelectMany(f => Regex.Matches(File.ReadAllText(f), @"Languages\[[^\]]*?,\s*(\d+)\s*\]").Cast<Match>())
				.Select(m => int.Parse(m.Groups[1].Value)).Distinct().ToArray();
		}

		[Fact]
		public void EnglishCaptionsComeFromTheTableAndNoUsedTextIsEmpty()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open("English");
				string[,] L = Form1.Languages;
				Assert.Equal(L[1, 190] + "(F1)", Ui.Get<Control>(f, "tabPageSetup").Text);
				Assert.Equal(L[1, 10], Ui.Get<Control>(f, "ButtonGAS").Text);
				Assert.Equal(L[1, 17], Ui.Get<Control>(f, "groupBoxDcold").Text);
				Assert.Equal(L[1, 72], Ui.Get<Control>(f, "buttonSaveAD").Text);
				Assert.Equal(L[1, 133], Ui.Get<UpdateForm>(f, "up").buttonSend.Text);
				Assert.Equal(L[1, 205], Ui.Get<Control>(f, "groupBoxPCC").Text);
				f.Close();
				Assert.DoesNotContain(UsedIndexes(), n => string.IsNullOrEmpty(L[1, n]));
			}
		}

		[Fact]
		public void FaultCodeShowsItsDescriptionOrUnknownError()
		{
			using (new Ecu())
			{
				Form1 f = Ui.Open("English");
				var list = Ui.Get<ListBox>(f, "listBoxOBDErrors");
				var text = Ui.Get<TextBox>(f, "textBoxOBDErrorsDescription");
				list.Items.AddRange(new object[] { "P0301", "P2999" });
				list.SelectedIndex = 0;
				Assert.StartsWith("P0301 ", text.Text);
				Assert.Contains("Misfire", text.Text);
				list.SelectedIndex = 1;
				Assert.Equal("Unknown Error", text.Text);
				f.Close();
			}
		}
	}
}
