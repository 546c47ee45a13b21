/*
 * Runs the first-run web-service dialogs under a Driver, whose handler for each dialog type reads
 * named controls and clicks a button to close the dialog. One test checks that the state dialog
 * reports IIS not running, leaves auto-configure disabled, and that Exit sets forceExit. The other
 * collects the update dialog's progress messages.
 */
using System.Linq;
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

        [Fact]
        public void Update_WithNoStartedSite_FailsWithoutExtractingAnything()
        {
            // Filled inside the handler and asserted only after ShowDialog returns.
            string[] lines = null;
            using (Driver driver = new Driver().On<UpdateWebServiceDialog>(d =>
            {
                Button exit = Ui.Get<Button>(d, "button_exit");
                // Pumps messages until Exit becomes enabled, so the progress list is read only
                // after the update stops.
                while (!exit.Enabled)
                    Application.DoEvents();
                // Takes the second column's text of each progress row.
                lines = Ui.Get<ListView>(d, "listView_progress").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Ui.Click(d, "button_exit");
            }))
            {
                new UpdateWebServiceDialog().ShowDialog();
            }
            // Order matters: no extraction step appears between the pool message and the failure.
            Assert.Equal(new[] {
                "creating new application pool",
                "Note: you must enable the IIS service via IIS Manager",
                "The web service update to version 2.60 failed" }, lines);
        }
    }
}
