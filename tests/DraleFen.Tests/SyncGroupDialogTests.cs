/*
 * Tests cover sync groups and the sync users inside them, through the create and edit group
 * dialogs and SyncUserSettingsDialog. Helpers build groups and users directly in common.OBHMaster.
 * Scripted Driver steps then type, click and answer message boxes in the order the dialogs raise
 * them. Afterwards the tests compare the recorded messages, the dialog result flags and the stored
 * state read through a fresh PELTEFENMaster. Listed returns the sync-user list in display order,
 * so several assertions also fix the order the edit dialog shows.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelneVik;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// Sync groups and their sync users.
    /// </summary>
    public class SyncGroupDialogTests
    {
        /// <summary>
        /// Each group gets its own storage folder under common.Folder, named after the group. The
        /// returned group's Id is read by AddSyncUser and by the dialogs after this call.
        /// </summary>
        private static SyncGroup AddGroup(TestCommon common, string name)
        {
            SyncGroup group = new SyncGroup { FriendlyName = name, StorageFolder = Path.Combine(common.Folder, name) };
            common.OBHMaster.AddSyncGroup(group);
            return group;
        }

        /// <summary>
        /// Builds on UserDialogTests.AddUser, then turns the user into a sync user of the given
        /// group. A user with only SyncGroupId set, and not UT_Sync, counts as an archive user. The
        /// edit test relies on that difference.
        /// </summary>
        private static User AddSyncUser(TestCommon common, SyncGroup group, string name)
        {
            User user = UserDialogTests.AddUser(common.OBHMaster, name);
            user.UserType = UserType.UT_Sync;
            user.SyncGroupId = group.Id;
            return user;
        }

        /// <summary>
        /// Returns the first-column text of every row in listView_syncUsers, top to bottom.
        /// </summary>
        private static string[] Listed(Form dialog)
        {
            return Ui.Get<ListView>(dialog, "listView_syncUsers").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// The two-character name "ab" is refused with one error, which OK dismisses. The
        /// random-name button then fills a valid name and the group is created. The group is read
        /// back at index 0 from a fresh master, so it must have been written out.
        /// </summary>
        [Fact]
        public void Create_RefusesAShortNameThenAddsTheRandomNamedGroupAndFlushes()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<CreateSyncGroupDialog>(d => { Ui.Type(d, "textBox_groupName", "ab"); Ui.Click(d, "button_createGroup"); })
                .Answer(DialogResult.OK)
                .On<CreateSyncGroupDialog>(d => { Ui.Click(d, "button_randomGroupname"); Ui.Click(d, "button_createGroup"); }))
            {
                common.OBHMaster.DefaultStorageFolder = common.Folder;
                CreateSyncGroupDialog dialog = new CreateSyncGroupDialog(common);
                dialog.ShowDialog();

                Assert.Equal(new[] { Driver.Message(R.str_error, R.str_invalid_groupname) }, driver.Messages);
                Assert.True(dialog.DidCreateNewGroup);
                SyncGroup saved = new PELTEFENMaster().GetSyncGroupAtIndex(0);
                Assert.Equal(dialog.NewGroup.Id, saved.Id);
                // The random name is the resource str_group followed by exactly four digits. The
                // group's storage folder comes from DefaultStorageFolder, which is set to
                // common.Folder before the dialog opens.
                Assert.Matches("^" + Regex.Escape(R.str_group) + "[0-9]{4}$", saved.FriendlyName);
                Assert.Equal(common.Folder, saved.StorageFolder);
            }
        }

        [Fact]
        public void Edit_ListsOnlyTheGroupsSyncUsersAndRenamesOnExit()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver().On<EditSyncGroupDialog>(d =>
            {
                // Only bob is listed. Carol belongs to another group, and alice has this group's
                // id but is not of type UT_Sync, so the list needs both the matching group and the
                // sync type.
                Assert.Equal(new[] { "bob" }, Listed(d));
                TextBox name = Ui.Get<TextBox>(d, "textBox_groupName");
                name.Text = "Renamed";
                // Text is set directly and then a key event is sent to the box. The test expects
                // the rename to be saved and WasGroupUpdated to be set even though the dialog is
                // then left with Cancel.
                Ui.Key(name, Keys.D);
                Ui.Click(d, "button_cancel");
            }))
            {
                SyncGroup group = AddGroup(common, "Team");
                AddSyncUser(common, group, "bob");
                AddSyncUser(common, AddGroup(common, "Other"), "carol");
                UserDialogTests.AddUser(common.OBHMaster, "alice").SyncGroupId = group.Id;

                EditSyncGroupDialog dialog = new EditSyncGroupDialog(common, group);
                dialog.ShowDialog();

                Assert.True(dialog.WasGroupUpdated);
                Assert.Equal("Renamed", new PELTEFENMaster().GetSyncGroupWithId(group.Id).FriendlyName);
            }
        }

        [Fact]
        public void Edit_AddsASyncUserAndDeletesOneAfterYes()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<EditSyncGroupDialog>(d => Ui.Click(d, "button_addSyncUser"))
                .On<SyncUserSettingsDialog>(d => { Ui.Type(d, "textBox_userName", "dave"); Ui.Type(d, "textBox_userDescription", "laptop"); Ui.Type(d, "textBox_accessId", "123"); Ui.Click(d, "button_createOrUpdateUser"); })
                .Answer(DialogResult.OK)
                .On<EditSyncGroupDialog>(d =>
                {
                    // The newly created dave is listed above the existing bob, so index 1 selects
                    // bob. Deleting asks for confirmation, and the Yes answer lets it go ahead.
                    // The stored state must then lack bob and hold dave as the only user.
                    Assert.Equal(new[] { "dave", "bob" }, Listed(d));
                    Ui.Get<ListView>(d, "listView_syncUsers").Items[1].Selected = true;
                    Ui.Click(d, "button_deleteUser");
                })
                .Answer(DialogResult.Yes)
                .On<EditSyncGroupDialog>(d => { Assert.Equal(new[] { "dave" }, Listed(d)); d.Close(); }))
            {
                SyncGroup group = AddGroup(common, "Team");
                User bob = AddSyncUser(common, group, "bob");
                new EditSyncGroupDialog(common, group).ShowDialog();

                PELTEFENMaster master = new PELTEFENMaster();
                Assert.Null(master.GetUserWithId(bob.Id));
                Assert.Equal("dave", master.GetUserAtIndex(0).FriendlyName);
            }
        }

        [Fact]
        public void Edit_HiddenDeleteGroupIsRefusedWithUsersAndDeletesWhenEmpty()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<EditSyncGroupDialog>(d =>
                {
                    // Delete group stays hidden until the Ctrl+Alt+Shift chord is pressed. While
                    // bob is in the group, the first attempt is refused with an error. Once bob is
                    // deleted, the second attempt asks for confirmation and the group is removed.
                    // The script has no close step after the final Yes. ShowDialog still returns,
                    // and no group remains at index 0.
                    Assert.False(Ui.Get<Button>(d, "button_deleteGroup").Visible);
                    Ui.Key(d, Keys.Control | Keys.Alt | Keys.Shift | Keys.ShiftKey);
                    Ui.Click(d, "button_deleteGroup");
                })
                .Answer(DialogResult.OK)
                .On<EditSyncGroupDialog>(d =>
                {
                    Ui.Get<ListView>(d, "listView_syncUsers").Items[0].Selected = true;
                    Ui.Click(d, "button_deleteUser");
                })
                .Answer(DialogResult.Yes)
                .On<EditSyncGroupDialog>(d => Ui.Click(d, "button_deleteGroup"))
                .Answer(DialogResult.Yes))
            {
                SyncGroup group = AddGroup(common, "Team");
                AddSyncUser(common, group, "bob");
                EditSyncGroupDialog dialog = new EditSyncGroupDialog(common, group);
                dialog.ShowDialog();

                Assert.Equal(new[] {
                    Driver.Message(R.str_error, R.str_unable_to_delete_sync_group),
                    Driver.Message(R.str_warning, string.Format(R.str_verify_delete_user, "bob")),
                    Driver.Message(R.str_warning, string.Format(R.str_verify_delete_sync_group, "Team")) }, driver.Messages);
                Assert.True(dialog.WasGroupUpdated);
                Assert.Null(new PELTEFENMaster().GetSyncGroupAtIndex(0));
            }
        }

        /// <summary>
        /// A sync user made in a group gets type UT_Sync, that group's id and the group's storage
        /// folder, not one of its own. Its device file, name.cfg, is written to the test desktop
        /// and includes an "AccessId=" line with the typed id.
        /// </summary>
        [Fact]
        public void SyncUser_CreateMakesASyncUserInTheGroupFolderWithItsDeviceFile()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<SyncUserSettingsDialog>(d =>
                {
                    Ui.Type(d, "textBox_userName", "dave");
                    Ui.Type(d, "textBox_userDescription", "laptop");
                    Ui.Type(d, "textBox_accessId", "4567");
                    Ui.Click(d, "button_createOrUpdateUser");
                })
                .Answer(DialogResult.OK))
            {
                SyncGroup group = AddGroup(common, "Team");
                SyncUserSettingsDialog dialog = new SyncUserSettingsDialog(common, group);
                dialog.ShowDialog();

                Assert.True(dialog.WasRemoteUserInformationUpdated);
                User user = common.OBHMaster.GetUserAtIndex(0);
                Assert.Equal(UserType.UT_Sync, user.UserType);
                Assert.Equal(group.Id, user.SyncGroupId);
                Assert.Equal(group.StorageFolder, user.StorageFolder);
                Assert.Equal("laptop", user.Description);
                Assert.Contains("AccessId=4567", File.ReadAllLines(Path.Combine(common.Desktop, "dave.cfg")));
            }
        }

        /// <summary>
        /// The description is never typed, so every case leaves it empty. The empty name still
        /// reports the username error, and "12" reports the access id error. Both checks therefore
        /// run before the description check, and only one message is shown per attempt. "123" is
        /// long enough, so the third case fails on the description alone, and no user is ever
        /// added.
        /// </summary>
        [Theory]
        [InlineData("", "123", "str_invalid_username")]
        [InlineData("dave", "12", "str_invalid_accessid")]
        [InlineData("dave", "123", "str_invalid_description")]
        public void SyncUser_EmptyNameShortAccessIdOrEmptyDescriptionIsRefused(string name, string accessId, string message)
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<SyncUserSettingsDialog>(d => { Ui.Type(d, "textBox_userName", name); Ui.Type(d, "textBox_accessId", accessId); Ui.Click(d, "button_createOrUpdateUser"); })
                .Answer(DialogResult.OK)
                .On<SyncUserSettingsDialog>(d => Ui.Click(d, "button_cancel")))
            {
                new SyncUserSettingsDialog(common, AddGroup(common, "Team")).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_error, R.ResourceManager.GetString(message)) }, driver.Messages);
                Assert.Equal(0u, common.OBHMaster.UserCount);
            }
        }

        [Fact]
        public void SyncUser_AtTheSeatLimitTheInputsAreDisabled()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .Answer(DialogResult.No)
                .On<SyncUserSettingsDialog>(d =>
                {
                    Assert.False(Ui.Get<Button>(d, "button_createOrUpdateUser").Enabled);
                    Assert.False(Ui.Get<TextBox>(d, "textBox_accessId").Enabled);
                    Ui.Click(d, "button_cancel");
                }))
            {
                // Users are added until UserCount equals SeatCount. The Answer(No) comes before
                // the dialog handler because the maximum-users error appears while the dialog
                // opens. At that point the save button and the access id box are already disabled.
                while (common.OBHMaster.UserCount < common.OBHMaster.SeatCount)
                    UserDialogTests.AddUser(common.OBHMaster, "user");
                new SyncUserSettingsDialog(common, AddGroup(common, "Team")).ShowDialog();
                Assert.Equal(new[] { Driver.Message(R.str_error, R.str_maximum_users) }, driver.Messages);
            }
        }

        [Fact]
        public void SyncUser_EditUnlocksTheAccessIdOnlyAfterTheWarningIsAnsweredYes()
        {
            using (TestCommon common = new TestCommon())
            using (Driver driver = new Driver()
                .On<SyncUserSettingsDialog>(d =>
                {
                    // In edit mode the access id box starts locked. Checking the box raises a
                    // warning. Answering No unchecks it again and keeps the field locked.
                    // Answering Yes unlocks it and clears the old "999". The user name stays
                    // locked in edit mode, and exactly two warnings are recorded.
                    Assert.False(Ui.Get<TextBox>(d, "textBox_accessId").Enabled);
                    Ui.Get<CheckBox>(d, "checkBox_accessId").Checked = true;
                })
                .Answer(DialogResult.No)
                .On<SyncUserSettingsDialog>(d =>
                {
                    Assert.False(Ui.Get<CheckBox>(d, "checkBox_accessId").Checked);
                    Assert.False(Ui.Get<TextBox>(d, "textBox_accessId").Enabled);
                    Ui.Get<CheckBox>(d, "checkBox_accessId").Checked = true;
                })
                .Answer(DialogResult.Yes)
                .On<SyncUserSettingsDialog>(d =>
                {
                    Assert.True(Ui.Get<TextBox>(d, "textBox_accessId").Enabled);
                    Assert.Equal("", Ui.Get<TextBox>(d, "textBox_accessId").Text);
                    Assert.False(Ui.Get<TextBox>(d, "textBox_userName").Enabled);
                    Ui.Click(d, "button_cancel");
                }))
            {
                SyncGroup group = AddGroup(common, "Team");
                User user = AddSyncUser(common, group, "bob");
                user.AccessId = "999";
                SyncUserSettingsDialog dialog = new SyncUserSettingsDialog(common, group);
                dialog.UserObject = user;
                dialog.ShowDialog();
                Assert.Equal(2, driver.Messages.Count);
            }
        }
    }
}
