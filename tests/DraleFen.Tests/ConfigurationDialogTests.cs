using System.Windows.Forms;
using VelneVik;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// The one-time host setup of the first run.
    /// </summary>
    public class ConfigurationDialogTests
    {
        [Fact]
        public void Continue_StoresTheHostAndFlushes()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<ConfigurationDialog>(d =>
            {
                // Before anything is typed, the host id box must already hold the id the service
                // reports.
                Assert.Equal(common.OBHMaster.HostId, Ui.Get<TextBox>(d, "textBox_hostId").Text);
                Ui.Type(d, "textBox_hostUrl", "host.example:8080");
                Ui.Type(d, "textBox_hostName", "Office");
                Ui.Type(d, "textBox_defaultStoragePath", common.Folder);
                Ui.Click(d, "button_continue");
            }))
            {
                // ShowDialog blocks until a step closes the dialog, so the asserts below see the
                // finished state.
                ConfigurationDialog dialog = new ConfigurationDialog(common);
                dialog.ShowDialog();
                Assert.False(dialog.WasCancelled);
                // A second service object reads the data folder TestCommon pointed VELNEVIK_DATA
                // at, so matching values show that Continue saved the settings.
                IOBHMaster second = new PELTEFENMaster();
                Assert.Equal("host.example:8080", second.HostUrl);
                Assert.Equal("Office", second.HostName);
                Assert.Equal(common.Folder, second.DefaultStorageFolder);
                Assert.Equal(common.OBHMaster.HostId, second.HostId);
            }
        }

        /// <summary>
        /// Each row leaves exactly one required field empty.
        /// </summary>
        [Theory]
        [InlineData("", "/srv")]
        [InlineData("Office", "")]
        public void Continue_WithoutHostNameOrStoragePath_ShowsErrorAndStays(string name, string path)
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<ConfigurationDialog>(d => { Ui.Type(d, "textBox_hostName", name); Ui.Type(d, "textBox_defaultStoragePath", path); Ui.Click(d, "button_continue"); })
                .Answer(DialogResult.OK)
                .On<ConfigurationDialog>(d => Ui.Click(d, "button_cancel")))
            {
                ConfigurationDialog dialog = new ConfigurationDialog(common);
                dialog.ShowDialog();
                // One error box appears, answered OK; the dialog stays open, so the next step can
                // cancel it and no host name is stored.
                Assert.Equal(new[] { Driver.Message(R.str_error, R.str_invalid_setup_configuration) }, driver.Messages);
                Assert.True(dialog.WasCancelled);
                Assert.Equal("", common.OBHMaster.HostName);
            }
        }

        [Fact]
        public void Verify_OpensTheVerifyPageOfTheHostUrl()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<ConfigurationDialog>(d =>
            {
                Ui.Type(d, "textBox_hostUrl", "host.example");
                Ui.Click(d, "button_verify");
                Ui.Click(d, "button_cancel");
            }))
            {
                new ConfigurationDialog(common).ShowDialog();
                Assert.Equal(new[] { "http://host.example/OBHWebConnect/verify.aspx" }, common.OpenedUrls);
            }
        }
    }
}
