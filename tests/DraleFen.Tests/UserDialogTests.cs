/*
 * Tests cover archive users through UserSettingsDialog, UserViewerDialog and DataImportDialog.
 * Creating, validating, editing and deleting a user are each driven by a scripted Driver. The
 * checks look at the stored user, the device file written to the test desktop, and the messages
 * shown. The limit tests fix the unit conversions: typed values are multiplied up to bytes on
 * save, and stored bytes are shown back in the largest unit that divides them exactly. AddUser is
 * shared with the sync group tests.
 */
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using VelneVik;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// Archive users: create, edit, delete and view.
    /// </summary>
    public class UserDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the culture is reset before every test.
        /// The expected texts such as "2.00 KB" assume the invariant "." as the decimal separator.
        /// </summary>
        public UserDialogTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Adds a user with only a friendly name set. The user type, limits and folder are left to
        /// the master's defaults or set by the caller afterwards.
        /// </summary>
        internal static User AddUser(IOBHMaster master, string name)
        {
            User user = new User();
            user.FriendlyName = name;
            master.AddUser(user);
            return user;
        }

        [Fact]
        public void Create_SavesTheLimitsInBytesAndWritesTheDeviceFile()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<UserSettingsDialog>(d =>
                {
                    Ui.Type(d, "textBox_userName", "alice");
                    Ui.Type(d, "textBox_accessId", "12345");
                    Ui.Type(d, "textBox_storageLimit", "2");
                    Ui.Type(d, "textBox_bandwidthLimit", "5");
                    Ui.Click(d, "button_createOrUpdateUser");
                })
                .Answer(DialogResult.OK))
            {
                UserSettingsDialog dialog = new UserSettingsDialog(common);
                dialog.ShowDialog();

                Assert.True(dialog.WasUserObjectUpdated);
                Assert.Equal(1u, common.OBHMaster.UserCount);
                User user = common.OBHMaster.GetUserAtIndex(0);
                Assert.Equal("alice", user.FriendlyName);
                Assert.Equal(UserType.UT_Archive, user.UserType);
                // A typed "2" under the default unit becomes 2 × 1024³ = 2147483648 bytes, so the
                // default storage unit is 1024³. Bandwidth "5" becomes 5 × 1024³ = 5368709120
                // bytes, counted per month by default. The success message names the full path of
                // alice.cfg, and that file carries the new user's id.
                Assert.Equal(2147483648UL, user.StorageLimit);
                Assert.Equal(5368709120UL, user.BandwidthLimit);
                Assert.Equal(TimeframeLimit.TL_Month, user.BandwidthCycle);
                string file = Path.Combine(common.Desktop, "alice.cfg");
                Assert.Equal(new[] { Driver.Message(R.str_success, string.Format(R.str_config_file_created, file)) }, driver.Messages);
                Assert.Contains("UserId=" + user.Id, File.ReadAllLines(file));
            }
        }

        /// <summary>
        /// A two-character name and a two-character access id are each refused with their own
        /// message. Five characters pass for both fields.
        /// </summary>
        [Theory]
        [InlineData("ab", "12345", "str_invalid_username")]
        [InlineData("alice", "12", "str_invalid_accessid")]
        public void Create_WithShortNameOrAccessId_ShowsItsMessageAndAddsNothing(string name, string accessId, string message)
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<UserSettingsDialog>(d => { Ui.Type(d, "textBox_userName", name); Ui.Type(d, "textBox_accessId", accessId); Ui.Click(d, "button_createOrUpdateUser"); })
                .Answer(DialogResult.OK)
                .On<UserSettingsDialog>(d => Ui.Click(d, "button_cancel")))
            {
                new UserSettingsDialog(common).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_error, R.ResourceManager.GetString(message)) }, driver.Messages);
                Assert.Equal(0u, common.OBHMaster.UserCount);
            }
        }

        /// <summary>
        /// With every seat taken, the error appears while the dialog opens. The name, limit and
        /// save controls are disabled, so no user can be added.
        /// </summary>
        [Fact]
        public void Create_AtTheSeatLimit_DisablesTheInputsAndSave()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .Answer(DialogResult.No)
                .On<UserSettingsDialog>(d =>
                {
                    Assert.False(Ui.Get<Button>(d, "button_createOrUpdateUser").Enabled);
                    Assert.False(Ui.Get<TextBox>(d, "textBox_userName").Enabled);
                    Assert.False(Ui.Get<TextBox>(d, "textBox_storageLimit").Enabled);
                    Ui.Click(d, "button_cancel");
                }))
            {
                while (common.OBHMaster.UserCount < common.OBHMaster.SeatCount)
                    AddUser(common.OBHMaster, "user");
                new UserSettingsDialog(common).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_error, R.str_maximum_users) }, driver.Messages);
            }
        }

        [Fact]
        public void Edit_LoadsLimitsInTheLargestExactUnitAndSavesToTheService()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<UserSettingsDialog>(d =>
            {
                // The storage limit 3145728 = 3 × 1024² is shown as "3" with unit index 1. The
                // bandwidth limit 1536 = 1.5 × 1024 is not an exact multiple of 1024, so it stays
                // "1536" with unit index 3. Saving after editing only the description must write
                // back the same byte values.
                Assert.Equal("3", Ui.Get<TextBox>(d, "textBox_storageLimit").Text);
                Assert.Equal(1, Ui.Get<ComboBox>(d, "comboBox_storageLimitUnits").SelectedIndex);
                Assert.Equal("1536", Ui.Get<TextBox>(d, "textBox_bandwidthLimit").Text);
                Assert.Equal(3, Ui.Get<ComboBox>(d, "comboBox_bandwidthLimitUnits").SelectedIndex);
                Assert.False(Ui.Get<TextBox>(d, "textBox_userName").Enabled);
                Ui.Type(d, "textBox_userDescription", "changed");
                Ui.Click(d, "button_createOrUpdateUser");
            }))
            {
                User user = AddUser(common.OBHMaster, "alice");
                user.StorageLimit = 3145728;
                user.BandwidthLimit = 1536;
                UserSettingsDialog dialog = new UserSettingsDialog(common);
                dialog.UserObject = user;
                dialog.ShowDialog();

                User saved = new PELTEFENMaster().GetUserWithId(user.Id);
                Assert.Equal("changed", saved.Description);
                Assert.Equal(3145728UL, saved.StorageLimit);
                Assert.Equal(1536UL, saved.BandwidthLimit);
            }
        }

        [Fact]
        public void Delete_IsHiddenUntilCtrlAltShiftAndRemovesAfterYes()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<UserSettingsDialog>(d =>
                {
                    // The delete button is hidden until Ctrl+Alt+Shift is pressed. The
                    // confirmation names the user, and only the Yes answer sets
                    // WasUserObjectDeleted and removes the user from the stored list.
                    Assert.False(Ui.Get<Button>(d, "button_deleteUser").Visible);
                    Ui.Key(d, Keys.Control | Keys.Alt | Keys.Shift | Keys.ShiftKey);
                    Ui.Click(d, "button_deleteUser");
                })
                .Answer(DialogResult.Yes))
            {
                User user = AddUser(common.OBHMaster, "alice");
                UserSettingsDialog dialog = new UserSettingsDialog(common);
                dialog.UserObject = user;
                dialog.ShowDialog();

                Assert.Equal(new[] { Driver.Message(R.str_warning, string.Format(R.str_verify_delete_user, "alice")) }, driver.Messages);
                Assert.True(dialog.WasUserObjectDeleted);
                Assert.Null(new PELTEFENMaster().GetUserWithId(user.Id));
            }
        }

        [Fact]
        public void Viewer_OpensOnTheGivenUserAndNextPreviousWrap()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<UserViewerDialog>(d =>
            {
                TextBox name = Ui.Get<TextBox>(d, "textBox_userName");
                // Bob's folder holds one 2048-byte file, so storage used shows 2048 / 1024 = "2.00
                // KB". He has no limits, so his storage limit shows str_none and his available
                // bandwidth is not applicable. Carol's 1536-byte bandwidth limit shows as "1.50
                // KB".
                Assert.Equal("bob", name.Text);
                Assert.Equal("2.00 KB", Ui.Get<TextBox>(d, "textBox_storageUsed").Text);
                Assert.Equal(R.str_none, Ui.Get<TextBox>(d, "textBox_storageLimit").Text);
                Assert.Equal(R.str_not_applicable, Ui.Get<TextBox>(d, "textBox_bandwidthAvailable").Text);
                // Users are walked in the order they were added: alice, bob, carol. Next from
                // carol wraps to alice, and Previous from alice wraps back to carol.
                Ui.Click(d, "button_nextUser");
                Assert.Equal("carol", name.Text);
                Assert.Equal("1.50 KB", Ui.Get<TextBox>(d, "textBox_bandwidthAvailable").Text);
                Ui.Click(d, "button_nextUser");
                Assert.Equal("alice", name.Text);
                Ui.Click(d, "button_previousUser");
                Assert.Equal("carol", name.Text);
                d.Close();
            }))
            {
                AddUser(common.OBHMaster, "alice");
                User bob = AddUser(common.OBHMaster, "bob");
                AddUser(common.OBHMaster, "carol").BandwidthLimit = 1536;
                bob.StorageFolder = Path.Combine(common.Folder, "bob");
                Directory.CreateDirectory(bob.StorageFolder);
                File.WriteAllBytes(Path.Combine(bob.StorageFolder, "data"), new byte[2048]);

                UserViewerDialog dialog = new UserViewerDialog(common);
                dialog.UserId = bob.Id;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// When UserId matches no user, the dialog still opens, but the import button stays
        /// disabled.
        /// </summary>
        [Fact]
        public void Import_ForAnIdOfNoUser_LeavesTheImportButtonDisabled()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<DataImportDialog>(d =>
            {
                Assert.False(Ui.Get<Button>(d, "button_runImport").Enabled);
                d.Close();
            }))
            {
                DataImportDialog dialog = new DataImportDialog(common);
                dialog.UserId = "no such user";
                dialog.ShowDialog();
            }
        }
    }
}
