using System.Linq;
using System.Windows.Forms;
using Xunit;
using Charting = System.Windows.Forms.DataVisualization.Charting;

namespace EMIP_5863.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTitleDefaultsChartQrCodeAndAdapterNotFound()
        {
            // Disposing closes the window and deletes the directory even when an assertion fails.
            using (FormRun run = new FormRun())
            {
                FormMainPage form = run.Open();

                // The title must end in a version such as "(1.2)".
                Assert.Matches(@"^EMIP Programming\.\.\. \(\d+\.\d+\)$", form.Text);
                Assert.Equal(1024m, run.Get<NumericUpDown>("Ch1_UserCPR_Numeric").Value);
                Assert.Equal("1024", run.Get<TextBox>("Ch1_UserFinalCPR_List").Text);
                Assert.Equal(1, run.Get<ComboBox>("Ch1_UserIWidth_List").SelectedIndex);
                Assert.Equal(2, run.Get<ComboBox>("Ch1_UserIPhase_List").SelectedIndex);
                Assert.Equal(5, run.Get<ComboBox>("Ch1_UserHysteresis_List").SelectedIndex);
                Assert.Equal(1, run.Get<ComboBox>("Ch1_UserDirection_List").SelectedIndex);
                Assert.Equal(0, run.Get<ComboBox>("Ch1_UserIncIPR_List").SelectedIndex);

                Charting.Chart chart = run.Get<Charting.Chart>("chartINC");
                Assert.Equal(new[] { 16, 14, 6 }, chart.Series.Select(series => series.Points.Count));
                Assert.NotNull(run.Get<PictureBox>("pictureBoxQRCode").Image);
                // No StartDevice call, so no port link exists for the search to find.
                Assert.Equal("EMIP Device not found, or driver is not installed", form.GUIStatusLabel.Text);
                Assert.False(form.ConnectDisconnectButton.Enabled);
            }
        }
    }
}
