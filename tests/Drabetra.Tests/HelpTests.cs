/*
 * Puts stubs/Host first on PATH and points EXPLORER_LOG at a temp file, so whatever the help
 * button launches is written to that log. The test then checks the logged path: for Greek it
 * starts with Docs/Greek, for German with Docs/Eng.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Drabetra.Tests
{
	public class HelpTests
	{
		[Fact]
		public void HelpOpensTheFolderOfTheChosenLanguageOrEnglish()
		{
			string log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
			Environment.SetEnvironmentVariable("PATH", Path.Combine(Ecu.Root, "stubs/Host") + ":" + Environment.GetEnvironmentVariable("PATH"));
			using (new Ecu())
			{
				foreach (string[] c in new[] { new[] { "Ελληνικά", "Docs/Greek" }, new[] { "Deutsch", "Docs/Eng" } })
				{
					File.WriteAllText(log, "");
					Form1 f = Ui.Open(c[0]);
					Ui.Get<Button>(f, "buttonHelp").PerformClick();
					Assert.True(Ui.Pump(() => File.ReadAllText(log).Contains("Help.txt")));
					Assert.StartsWith(Path.Combine(Application.StartupPath, c[1]), File.ReadAllText(log));
					f.Close();
				}
			}
			File.Delete(log);
		}
	}
}
