using System.Linq;
using System.Windows.Forms;
using GraphLib;
using Xunit;

namespace Drabetra.Tests
{
	public class OscilloscopeTests
	{
		[Fact]
		public void StartRecordsTheLivePacketsIntoTheTickedChannelsAndStopEndsIt()
		{
			string[] gr = { "GrPT", "GrGT", "GrRPM", "GrDP", "GrMAP", "GrGP", "GrLambda", "GrBattery", "GrReducerT", "GrRailT", "GrSTFT", "GrLTFT" };
			using (new Ecu())
			{
				Form1 f = Ui.Connect();
				var d = Ui.Get<PlotterDisplayEx>(f, "display").DataSources;
				Ui.Get<CheckBox>(f, "checkBoxG2").Checked = false;
				Ui.Click(Ui.Get<Control>(f, "ButtonGrStart"));
				Assert.Equal(Form1.Languages[1, 274], Ui.Get<Control>(f, "ButtonGrStart").Text);
				Assert.True(Ui.Pump(() => d[0].Samples.Count >= 5));
				for (int i = 0; i < 12; i++)
				{
					Assert.Equal(i != 2, d[i].Active);
					Assert.Equal(d[0].Samples.Count, d[i].Samples.Count);
					Assert.Equal(Ui.Get<float>(f, gr[i]), d[i].Samples.Last());
				}
				Assert.True(d[6].Samples.Distinct().Count() > 1);
				Ui.Click(Ui.Get<Control>(f, "ButtonGrStop"));
				Assert.Equal(Form1.Languages[1, 272], Ui.Get<Control>(f, "ButtonGrStart").Text);
				int n = d[0].Samples.Count;
				float l = Ui.Get<float>(f, "GrLambda");
				Assert.True(Ui.Pump(() => Ui.Get<float>(f, "GrLambda") != l));
				Assert.Equal(n, d[0].Samples.Count);
				f.Close();
			}
		}
	}
}
