using System.Windows.Forms;
using Xunit;

namespace DraleFen.Tests
{
    /// <summary>
    /// The first run's web-service check. IIS does not run here, so the state dialog says so and
    /// only Exit is left.
    /// </summary>
    public class WebServiceCheckTests
    {
        [Fact]
        public void IisNotRunning_DisablesAutoConfigureAndExitForcesExit()
        {
            using (Driver driver = new Driver().On<NotifyWebServiceStateDialog>(d =>
            {
                Assert.Equal("Not running", Ui.Get<TextBox>(d, "textBox_iisInstalled").Text);
                Assert.False(Ui.Get<Button>(d, "button_autoConfigure").Enabled);
                Ui.Click(d, "button_exit");
            }))
            {
                // As Window_ContentRendered uses it.
                UpdateWebServiceDialog wsd = new UpdateWebServiceDialog();
                Assert.False(wsd.isConfiguredWithLatestUpdates);
                wsd.PromptUser();
                Assert.True(wsd.forceExit);
            }
        }
    }
}
