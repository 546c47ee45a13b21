using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelneVik;

namespace DraleFen {
	/// <summary>
	/// OBH sync group manager.
	/// This dialog is used to rename a sync group and to manage the sync users that belong to it.
	/// An empty group can also be deleted from here.
	/// </summary>
	public partial class EditSyncGroupDialog : Form {
		/// <summary>
		/// Reference to the Sync Group object to update.
		/// </summary>
		private VelneVik.SyncGroup mGroup;
		/// <summary>
		/// We like to have some commonly used references to our services.
		/// </summary>
		private ICommonAccess mCommon;
		private bool mbEdited;

		/// <summary>
		/// Constructor
		/// </summary>
		public EditSyncGroupDialog(ICommonAccess Common, VelneVik.SyncGroup GroupToEdit) {
			mCommon = Common;
			mGroup = GroupToEdit;
			InitializeComponent();
		}

		/// <summary>
		/// Dialog load. Copy group information to the form controls.
		/// </summary>
		private void EditSyncGroupDialog_Load(object sender, EventArgs e) {
			button_deleteGroup.Visible = false;
			//
			// Fill in the group information.
			textBox_groupId.Text = mGroup.Id;
			textBox_groupName.Text = mGroup.FriendlyName;

			// Add the storage and bandwidth limit units
			comboBox_storageLimitUnits.Items.Add(Resources.ProductResources.str_gb);
			comboBox_storageLimitUnits.Items.Add(Resources.ProductResources.str_mb);
			comboBox_storageLimitUnits.Items.Add(Resources.ProductResources.str_kb);
			comboBox_storageLimitUnits.Items.Add(Resources.ProductResources.str_bytes);

			comboBox_bandwidthLimitUnits.Items.Add(Resources.ProductResources.str_gb);
			comboBox_bandwidthLimitUnits.Items.Add(Resources.ProductResources.str_mb);
			comboBox_bandwidthLimitUnits.Items.Add(Resources.ProductResources.str_kb);
			comboBox_bandwidthLimitUnits.Items.Add(Resources.ProductResources.str_bytes);

			comboBox_bandwidthLimitPeriod.Items.Add(Resources.ProductResources.str_day);
			comboBox_bandwidthLimitPeriod.Items.Add(Resources.ProductResources.str_week);
			comboBox_bandwidthLimitPeriod.Items.Add(Resources.ProductResources.str_month);
			comboBox_bandwidthLimitPeriod.Enabled = false;
			comboBox_bandwidthLimitUnits.Enabled = false;
			textBox_bandwidthLimit.Enabled = false;
			// Indices follow the order items were added above: 0 is GB, and period 2 is month.
			comboBox_storageLimitUnits.SelectedIndex = 0;
			comboBox_bandwidthLimitUnits.SelectedIndex = 0;
			comboBox_bandwidthLimitPeriod.SelectedIndex = 2;
			//
			updateUserList();
			button_deleteUser.Enabled = false;
			button_editUser.Enabled = false;
			textBox_groupName.Select();
		}

		/// <summary>
		/// Remove all items from the user list and repopulate the list with updated information.
		/// </summary>
		private void updateUserList() {
			listView_syncUsers.Items.Clear();
			// Counting down from UserCount with an unsigned index works because the decrement
			// happens inside the loop after the check. With zero users the body never runs. Users
			// are listed in reverse index order.
			uint i = mCommon.OBHMaster.UserCount;
			while (i > 0) {
				i--;
				User user = mCommon.OBHMaster.GetUserAtIndex(i);
				// Only valid sync users whose SyncGroupId matches this group are listed. Null
				// entries are skipped.
				if ((null != user) && (user.IsValid) && (user.UserType == UserType.UT_Sync) && ( user.SyncGroupId ==mGroup.Id)) {
					ListViewItem item = new ListViewItem();
					// The user Id stored in Tag is how edit and delete find the user again through
					// GetUserWithId.
					item.Tag = user.Id;
					item.Name = user.Id;
					item.Text = user.FriendlyName;
					item.SubItems.Add(user.Description);
					listView_syncUsers.Items.Add(item);
				}
			}
			button_deleteUser.Enabled = false;
		}

		/// <summary>
		/// Exit button click. If anything was edited, store the group name and flush the settings, then close the dialog.
		/// </summary>
		private void button_cancel_Click(object sender, EventArgs e) {
			// This flag is also set by user changes, so the name is written back and the settings
			// are flushed whenever users were added, edited or deleted.
			if (mbEdited) {
				// updated
				mGroup.FriendlyName = textBox_groupName.Text;
				mCommon.OBHMaster.FlushSettings();
			}
			Close();
		}

		private void textBox_groupName_KeyDown(object sender, KeyEventArgs e) {
			// Any key pressed in the name box counts as an edit, even one that leaves the text
			// unchanged.
			mbEdited = true;
		}

		private void button_deleteGroup_Click(object sender, EventArgs e) {
			// Emptiness is judged from the list view, which holds only the filtered users from the
			// last refresh.
			if (listView_syncUsers.Items.Count > 0) {
				MessageBoxEx.Show(this, Resources.ProductResources.str_unable_to_delete_sync_group, Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			DialogResult res = MessageBoxEx.Show(this, string.Format(Resources.ProductResources.str_verify_delete_sync_group, mGroup.FriendlyName), Resources.ProductResources.str_warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			if (res == DialogResult.Yes) {
				mCommon.OBHMaster.DeleteSyncGroup(mGroup);
				// Set so that WasGroupUpdated tells the caller the group is gone. Closing here
				// skips the rename step of the exit button.
				mbEdited = true;
				Close();
			}
		}

		private void button_addSyncUser_Click(object sender, EventArgs e) {
			using (SyncUserSettingsDialog dlg = new SyncUserSettingsDialog(mCommon, mGroup)) {
				dlg.ShowDialog();
				if (dlg.WasUserObjectUpdated) {
					updateUserList();
					mbEdited = true;
				}
			}
		}

		private void button_deleteUser_Click(object sender, EventArgs e) {
			ListViewItem item = listView_syncUsers.SelectedItems.Count > 0 ? listView_syncUsers.SelectedItems[0] : null;
			if (null != item) {
				User user = mCommon.OBHMaster.GetUserWithId(item.Tag.ToString());
				if (null != user) {
					DialogResult res = MessageBoxEx.Show(this, string.Format(Resources.ProductResources.str_verify_delete_user, user.FriendlyName), Resources.ProductResources.str_warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
					if (res == DialogResult.Yes) {
						mCommon.OBHMaster.DeleteUser(user);
						// Only the deleted row is removed. The list is not rebuilt.
						listView_syncUsers.Items.Remove(item);
						button_deleteUser.Enabled = false;
						button_editUser.Enabled = false;
						mbEdited = true;
					}
				}
			}
		}

		private void listView_syncUsers_SelectedIndexChanged(object sender, EventArgs e) {
			// This event also fires when the selection is cleared. The edit and delete handlers
			// then find no selected item and do nothing.
			button_deleteUser.Enabled = true;
			button_editUser.Enabled = true;
		}

		/// <summary>
		/// Show the delete button on key down of the Alt-Shift-Control keys.
		/// </summary>
		private void EditSyncGroupDialog_KeyDown(object sender, KeyEventArgs e) {
			// This fires even when a child control has focus, because the form has KeyPreview set.
			if ((e.Alt) && (e.Shift) && (e.Control))
				button_deleteGroup.Visible = true;
		}

		private void editUser() {
			ListViewItem item = listView_syncUsers.SelectedItems.Count > 0 ? listView_syncUsers.SelectedItems[0] : null;
			if (null != item) {
				User user = mCommon.OBHMaster.GetUserWithId(item.Tag.ToString());
				if (null != user) {
					using (SyncUserSettingsDialog dlg = new SyncUserSettingsDialog(mCommon, mGroup)) {
						dlg.UserObject = user;
						dlg.ShowDialog();
						if (dlg.WasUserObjectUpdated) {
							updateUserList();
							mbEdited = true;
						}
					}
				}
			}
		}

		private void listView_syncUsers_DoubleClick(object sender, EventArgs e) {
			editUser();
		}

		private void button_editUser_Click(object sender, EventArgs e) {
			editUser();
		}

		/// <summary>
		/// True after a name keystroke, any user add, edit or delete, or group deletion.
		/// </summary>
		public bool WasGroupUpdated {
			get { return mbEdited;  }
		}
	}
}
