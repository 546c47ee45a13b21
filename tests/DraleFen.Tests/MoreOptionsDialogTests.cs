/*
 * Tests drive the More tasks dialog and each dialog it opens through a scripted Driver. Each test
 * lists handlers and message-box answers in the order the dialogs and prompts are expected to
 * appear, and then shows MoreOptionsDialog modally. Once ShowDialog returns, the assertions check
 * the messages the Driver recorded, the files written, and the settings read back. Settings are
 * usually read back through a new PELTEFENMaster rather than common.OBHMaster, so a pass means the
 * dialog stored the change.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using VelneVik;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// The More tasks dialog and the dialogs it opens.
    /// </summary>
    public class MoreOptionsDialogTests
    {
        /// <summary>
        /// Reads the whole event history into a list of ids, oldest-first as the service returns
        /// it. The search handle must be opened before the first GetNextHistoryEvent and is closed
        /// once the list is built. A single EventNotification is reused for every read. Each id is
        /// therefore copied out before the next call overwrites it.
        /// </summary>
        private static List<EventNotificationId> History(IOBHMaster master)
        {
            List<EventNotificationId> ids = new List<EventNotificationId>();
            EventNotification e = new EventNotification();
            long handle = master.OpenHistoryEventSearch();
            // The initializer fetches the first event and the iterator fetches each later one.
            // IsValid is tested after every fetch, so an empty history returns an empty list and
            // the invalid end marker is never added.
            for (master.GetNextHistoryEvent(handle, e); e.IsValid; master.GetNextHistoryEvent(handle, e))
                ids.Add(e.EventId);
            master.CloseHistoryEventSearch(handle);
            return ids;
        }

        /// <summary>
        /// The link text shows the opposite of the current state. It reads "enable" while logging
        /// is off and "disable" once it is on. The final assertion reads Diagnostics from a fresh
        /// master after the dialog closes, which proves the toggle was stored and not just shown.
        /// </summary>
        [Fact]
        public void Diagnostics_ToggleChangesTheLinkAndIsKept()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<MoreOptionsDialog>(d =>
            {
                LinkLabel link = Ui.Get<LinkLabel>(d, "linkLabel_enableDisableDiagnosticLogging");
                Assert.Equal(R.str_enable_diag, link.Text);
                Ui.Link(d, link.Name);
                Assert.Equal(R.str_disable_diag, link.Text);
                d.Close();
            }))
            {
                new MoreOptionsDialog(common).ShowDialog();
                Assert.True(new PELTEFENMaster().Diagnostics);
            }
        }

        [Fact]
        public void GoOfflineAndOnline_TogglesOfflineAndRecordsTheEvents()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<MoreOptionsDialog>(d =>
            {
                LinkLabel link = Ui.Get<LinkLabel>(d, "linkLabel_pauseResume");
                Ui.Link(d, link.Name);
                Assert.True(common.OBHMaster.Offline);
                Assert.Equal(R.str_resume_online, link.Text);
                Ui.Link(d, link.Name);
                Assert.False(common.OBHMaster.Offline);
                Assert.Equal(R.str_go_offline, link.Text);
                d.Close();
            }))
            {
                new MoreOptionsDialog(common).ShowDialog();
                // ENID_Startup comes first because it is already in the history before the dialog
                // opens. After it, one click records ServiceOffline and the second records
                // ServiceResumed, in that order and with nothing else between them.
                Assert.Equal(new[] { EventNotificationId.ENID_Startup, EventNotificationId.ENID_ServiceOffline, EventNotificationId.ENID_ServiceResumed },
                    History(common.OBHMaster).ToArray());
            }
        }

        /// <summary>
        /// Logging is enabled in the same step, just before the copy link is clicked. The OK answer
        /// dismisses the success message. The test then expects exactly one file on the test
        /// desktop, and that file's text must contain "Diagnostics".
        /// </summary>
        [Fact]
        public void CopyDiagnosticLogs_PutsTheLogOnTheDesktop()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => { Ui.Link(d, "linkLabel_enableDisableDiagnosticLogging"); Ui.Link(d, "linkLabel_copyDiagLogs"); })
                .Answer(DialogResult.OK)
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                new MoreOptionsDialog(common).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_success, string.Format(R.str_logs_saved, common.Desktop)) }, driver.Messages);
                string log = Assert.Single(Directory.GetFiles(common.Desktop));
                Assert.Contains("Diagnostics", File.ReadAllText(log));
            }
        }

        [Fact]
        public void CheckForUpdate_ReleaseNotNewer_SaysUpToDate()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_checkForNewVersion"))
                .Answer(DialogResult.OK)
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                // latest.txt holds the released version on its first line and the download link on
                // its second. Writing the running ProductVersion makes the release equal rather
                // than newer. That leads to the up-to-date message instead of the update dialog.
                File.WriteAllLines(Path.Combine(common.DataFolder, "latest.txt"), new[] { Utility.ProductVersion, "http://localhost/update" });
                new MoreOptionsDialog(common).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_update, R.str_up_to_date) }, driver.Messages);
            }
        }

        /// <summary>
        /// ENID_UserLogin is disabled before the dialog opens, so its box must load unchecked while
        /// Startup loads checked. The single serviceOnOffline box covers two ids. Unchecking it and
        /// pressing Exit turns off both ServiceOffline and ServiceResumed in stored settings and
        /// leaves Startup on.
        /// </summary>
        [Fact]
        public void EventNotificationTypes_LoadFromTheFlagsAndExitWritesThem()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_eventLimit"))
                .On<EventMonitorDialog>(d =>
                {
                    Assert.False(Ui.Get<CheckBox>(d, "checkBox_userLogin").Checked);
                    Assert.True(Ui.Get<CheckBox>(d, "checkBox_serviceStartup").Checked);
                    Ui.Get<CheckBox>(d, "checkBox_serviceOnOffline").Checked = false;
                    Ui.Click(d, "button_exit");
                })
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                common.OBHMaster.set_EventNotificationEnabled(EventNotificationId.ENID_UserLogin, false);
                new MoreOptionsDialog(common).ShowDialog();
                PELTEFENMaster master = new PELTEFENMaster();
                Assert.False(master.get_EventNotificationEnabled(EventNotificationId.ENID_ServiceOffline));
                Assert.False(master.get_EventNotificationEnabled(EventNotificationId.ENID_ServiceResumed));
                Assert.False(master.get_EventNotificationEnabled(EventNotificationId.ENID_UserLogin));
                Assert.True(master.get_EventNotificationEnabled(EventNotificationId.ENID_Startup));
            }
        }

        [Fact]
        public void IPFilter_AddsAValidRangeRefusesAnInvalidOneAndRemoves()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_filterIPAddress"))
                .On<IPAddressFilterDialog>(d =>
                {
                    Ui.Get<RadioButton>(d, "radioButton_blackList").Checked = true;
                    Ui.Type(d, "textBox_start", "10.0.0.001");
                    Ui.Type(d, "textBox_end", "10.0.0.20");
                    Ui.Click(d, "button_add");
                    Ui.Type(d, "textBox_start", "10.0.0.300");
                    Ui.Type(d, "textBox_end", "10.0.0.400");
                    Ui.Click(d, "button_add");
                })
                .Answer(DialogResult.OK)
                .On<IPAddressFilterDialog>(d => Ui.Click(d, "button_exit"))
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_filterIPAddress"))
                .On<IPAddressFilterDialog>(d =>
                {
                    // On reopening, the list is empty until the blacklist radio button is chosen,
                    // so it shows only the ranges of the selected filter type. The stored
                    // blacklist count of 1u confirms that only the valid range was saved. Removing
                    // it takes both the list and the stored count back to zero.
                    Assert.Equal(0, Ui.Get<ListView>(d, "listView_ranges").Items.Count);
                    Ui.Get<RadioButton>(d, "radioButton_blackList").Checked = true;
                    ListView ranges = Ui.Get<ListView>(d, "listView_ranges");
                    Assert.Equal("10.0.0.1", Assert.Single(ranges.Items.Cast<ListViewItem>()).Text);
                    Assert.Equal(1u, new PELTEFENMaster()[IPFilterType.IPF_BlackList]);
                    ranges.Items[0].Selected = true;
                    Ui.Click(d, "button_remove");
                    Assert.Equal(0, ranges.Items.Count);
                    Ui.Click(d, "button_exit");
                })
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                new MoreOptionsDialog(common).ShowDialog();
                Assert.StartsWith(R.str_error + ": ", Assert.Single(driver.Messages));
                Assert.Equal(0u, new PELTEFENMaster()[IPFilterType.IPF_BlackList]);
            }
        }

        [Fact]
        public void CheckForUpdate_NewerRelease_ShowsTheVersionAndDownloadOpensTheLink()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_checkForNewVersion"))
                .On<UpdateSoftwareDialog>(d =>
                {
                    // Here latest.txt names version "2.5", which the dialog treats as newer. The
                    // download link's second line must reach common.OpenedUrls unchanged and
                    // exactly once.
                    Assert.Equal(string.Format(R.str_upgrade_available, "2.5"), Ui.Get<TextBox>(d, "textBox_upgradeAvailable").Text);
                    Ui.Link(d, "linkLabel_Download");
                    Ui.Click(d, "button_upgradeExit");
                })
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                File.WriteAllLines(Path.Combine(common.DataFolder, "latest.txt"), new[] { "2.5", "http://localhost/update" });
                new MoreOptionsDialog(common).ShowDialog();
                Assert.Equal(new[] { "http://localhost/update" }, common.OpenedUrls);
            }
        }

        /// <summary>
        /// The About box must show the long product name exactly, while the version label only has
        /// to contain ProductVersion.
        /// </summary>
        [Fact]
        public void About_ShowsTheProductNameAndVersion()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<MoreOptionsDialog>(d => Ui.Link(d, "linkLabel_about"))
                .On<AboutBoxDialog>(d =>
                {
                    Assert.Equal(Utility.ProductLongName, Ui.Get<Label>(d, "label_productName").Text);
                    Assert.Contains(Utility.ProductVersion, Ui.Get<Label>(d, "label_productVersion").Text);
                    Ui.Click(d, "button_ok");
                })
                .On<MoreOptionsDialog>(d => d.Close()))
            {
                new MoreOptionsDialog(common).ShowDialog();
            }
        }
    }
}
