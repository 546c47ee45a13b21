/*
 * Shows one user account from mCommon.OBHMaster read-only, and lets the user step through every
 * user in a loop, copy the shown details to the clipboard, or open UserSettingsDialog to edit the
 * current user. The caller sets UserId before showing the form. The Load handler turns that id
 * into mUserIndex, and DisplayNewUser fills all text boxes from the user at that index. The
 * navigation and edit handlers share mUserIndex and mUser. The caller reads WasUserObjectUpdated
 * after the form closes to learn whether an edit or delete happened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelneVik;
using DraleFen.Resources;

namespace DraleFen
{
    public class UserViewerDialog : Form
    {
        /// <summary>
        /// Position of the shown user in OBHMaster's list. It can briefly equal one past the last
        /// index, which is how the Next handler detects the end.
        /// </summary>
        private uint mUserIndex;
        private String mUserId;
        /// <summary>
        /// Set when the settings dialog reports an update or a deletion and never cleared, so one
        /// edit keeps it true for the rest of the form's life.
        /// </summary>
        private bool mbUserObjectUpdated;
        private User mUser;
        private ICommonAccess mCommon;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_userId;
        private System.Windows.Forms.TextBox textBox_userId;
        private System.Windows.Forms.Label label_userName;
        private System.Windows.Forms.Label label_accessId;
        private System.Windows.Forms.Label label_storage;
        private System.Windows.Forms.Label label_bandwidth;
        private System.Windows.Forms.GroupBox groupBox_userAccountInfo;
        private System.Windows.Forms.GroupBox groupBox_userUsage;
        private System.Windows.Forms.TextBox textBox_storageFolder;
        private System.Windows.Forms.Label label_storageFolder;
        private System.Windows.Forms.GroupBox groupBox_userAccess;
        private System.Windows.Forms.TextBox textBox_accessId;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label_available;
        private System.Windows.Forms.Label label_limit;
        private System.Windows.Forms.Button button_usageHistory;
        private System.Windows.Forms.TextBox textBox_bandwidthAvailable;
        private System.Windows.Forms.TextBox textBox_storageAvailable;
        private System.Windows.Forms.TextBox textBox_bandwidthLimit;
        private System.Windows.Forms.TextBox textBox_storageLimit;
        private System.Windows.Forms.Button button_previousUser;
        private System.Windows.Forms.Button button_nextUser;
        private System.Windows.Forms.TextBox textBox_physicalStorage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_userDescription;
        private System.Windows.Forms.Label label_userDescription;
        private System.Windows.Forms.Button button_editUser;
        private System.Windows.Forms.TextBox textBox_bandwidthUsed;
        private System.Windows.Forms.TextBox textBox_storageUsed;
        private System.Windows.Forms.Label label_used;
        private Panel panel_decorator;

        /// <summary>
        /// Must be set before Load fires, since the Load handler matches it against each User.Id.
        /// </summary>
        public String UserId
        {
            set { mUserId = value; }
            get { return mUserId; }
        }

        public bool WasUserObjectUpdated
        {
            get { return mbUserObjectUpdated; }
        }

        public UserViewerDialog( ICommonAccess Common )
        {
            mCommon = Common;
            InitializeComponent();
        }

        private void UserViewer_Load(object sender, EventArgs e)
        {
            // Find index of current user.
            mUserIndex = mCommon.OBHMaster.UserCount;
            // Walks from the last index down to 0, decrementing at the top of the body so the
            // unsigned index never goes below zero. With 3 users and a match at index 1, idx takes
            // 2 then 1 and stops. With no match, mUserIndex stays equal to UserCount.
            for ( UInt32 idx = mUserIndex; idx > 0; )
            {
                idx--;
                mUser = mCommon.OBHMaster.GetUserAtIndex(idx);
                {
                    if (mUser.Id == mUserId)
                    {
                        mUserIndex = idx;
                        break;
                    }
                }
            }

            // Display selected user
            DisplayNewUser();
        }

        /// <summary>
        /// Returns false and leaves every text box unchanged when GetUserAtIndex gives null. The
        /// Next handler relies on this to detect that it has stepped past the end.
        /// </summary>
        private bool
        DisplayNewUser()
        {
            bool bRet = false;
            
            // Display current user at current index
            mUser = mCommon.OBHMaster.GetUserAtIndex(mUserIndex);
            if (mUser != null)
            {
                textBox_userId.Text = mUser.Id;
                textBox_userDescription.Text = mUser.Description;
                textBox_userName.Text = mUser.FriendlyName;
                textBox_accessId.Text = mUser.AccessId;
                textBox_storageFolder.Text = mUser.StorageFolder;
                // A limit of zero is shown as the none string instead of a size of zero.
                textBox_storageLimit.Text = mUser.StorageLimit == 0 ? ProductResources.str_none : DraleFen.Utility.FormatSize(mUser.StorageLimit);
                textBox_storageAvailable.Text = DraleFen.Utility.FormatSize(mUser.StorageAvailable);
                textBox_storageUsed.Text = DraleFen.Utility.FormatSize(mUser.StorageUsed);
                textBox_bandwidthLimit.Text = mUser.BandwidthLimit == 0 ? ProductResources.str_none : DraleFen.Utility.FormatSize(mUser.BandwidthLimit);
                // Available bandwidth means nothing without a limit. Like the limit and the used
                // amount beside it, it is a size.
                textBox_bandwidthAvailable.Text = mUser.BandwidthLimit == 0 ? ProductResources.str_not_applicable : DraleFen.Utility.FormatSize(mUser.BandwidthAvailable);
                textBox_bandwidthUsed.Text = DraleFen.Utility.FormatSize(mUser.BandwidthUsed);
                {
                    ulong totalSizeInUse, totalSizeDeferredDelete;
                    mUser.GetPhysicalStorageStats(out totalSizeInUse, out totalSizeDeferredDelete);
                    // Shows live data, deferred-delete data and the total. For example, 100 in use
                    // with 30 deferred gives 70, 30 and 100, each passed through FormatSize.
                    textBox_physicalStorage.Text = string.Format(ProductResources.str_storage_used, DraleFen.Utility.FormatSize(totalSizeInUse - totalSizeDeferredDelete), DraleFen.Utility.FormatSize(totalSizeDeferredDelete), DraleFen.Utility.FormatSize(totalSizeInUse));
                }

                bRet = true;
            }
            return (bRet);
        }

        private void button_nextUser_Click(object sender, EventArgs e)
        {
            // Display next user at current index
            mUserIndex++;
            // From the last user, the increment moves one past the end, the display fails, and the
            // index wraps to 0. With 3 users, index 2 becomes 3 and then 0.
            if (!DisplayNewUser())
            {
                // Next index past the end so reset the index to the beginning and display first user
                mUserIndex = 0;
                DisplayNewUser();
        }
        }

        private void button_previousUser_Click(object sender, EventArgs e)
        {
            // End of user list so reset to the end
            if (mUserIndex == 0)
            {
                // Wraps backwards. With 4 users, index 0 becomes 3.
                mUserIndex = mCommon.OBHMaster.UserCount - 1;
            }
            else
            {
                // Select previous user
                mUserIndex--;
            }
            // Display user at current index
            DisplayNewUser();
        }

        private void button_usageHistory_Click(object sender, EventArgs e)
        {
            // Builds the report from the text boxes rather than from mUser, so it copies exactly
            // what is displayed, including the none and not-applicable strings. Lines end in CRLF,
            // and the limit, available and used rows are tab-indented under their heading.
            StringBuilder sb = new StringBuilder();
            sb.Append(String.Format(ProductResources.str_user_info_as_of_date, textBox_userName.Text, DateTime.Now) + "\r\n\r\n");
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_user_id, textBox_userId.Text));
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_user_description, textBox_userDescription.Text));
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_username, textBox_userName.Text));
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_access_id, textBox_accessId.Text));
            sb.Append(String.Format("{0} :\r\n", ProductResources.str_storage));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_limit, textBox_storageLimit.Text));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_available, textBox_storageAvailable.Text));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_used, textBox_storageUsed.Text));
            sb.Append(String.Format("{0} :\r\n", ProductResources.str_bandwidth));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_limit, textBox_bandwidthLimit.Text));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_available, textBox_bandwidthAvailable.Text));
            sb.Append(String.Format("\t{0} : {1}\r\n", ProductResources.str_used, textBox_bandwidthUsed.Text));
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_storage_folder, textBox_storageFolder.Text));
            sb.Append(String.Format("{0} : {1}\r\n", ProductResources.str_physical_storage, textBox_physicalStorage.Text));
            // Replaces whatever the clipboard held. The text is never empty because every line
            // carries a resource label.
            Clipboard.SetText(sb.ToString());
        }

        private void button_editUser_Click(object sender, EventArgs e)
        {
            // Launch editable user dialog
            using (UserSettingsDialog UserSettings = new UserSettingsDialog(mCommon))
            {
                // Hands the current user to the settings dialog and waits for it to close before
                // checking its outcome flags.
                UserSettings.UserObject = mUser;
                UserSettings.ShowDialog();
                // Deletion is checked first because it also closes this viewer. A plain update
                // only sets the flag.
                if( UserSettings.WasUserObjectDeleted )
                {
                    mbUserObjectUpdated = true;
                    // Close does not leave the method, so the refresh after the using block still
                    // runs.
                    Close();
                }
                else if (UserSettings.WasUserObjectUpdated)
                {
                    mbUserObjectUpdated = true;
                }
            }

            // Display user
            DisplayNewUser();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the three group boxes and four buttons. Its last wiring attaches
        /// UserViewer_Load, which is what triggers the first lookup and display.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_userId = new System.Windows.Forms.TextBox();
            this.label_userName = new System.Windows.Forms.Label();
            this.label_accessId = new System.Windows.Forms.Label();
            this.label_storage = new System.Windows.Forms.Label();
            this.label_bandwidth = new System.Windows.Forms.Label();
            this.groupBox_userAccountInfo = new System.Windows.Forms.GroupBox();
            this.textBox_userDescription = new System.Windows.Forms.TextBox();
            this.label_userDescription = new System.Windows.Forms.Label();
            this.textBox_accessId = new System.Windows.Forms.TextBox();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.groupBox_userUsage = new System.Windows.Forms.GroupBox();
            this.textBox_bandwidthUsed = new System.Windows.Forms.TextBox();
            this.textBox_storageUsed = new System.Windows.Forms.TextBox();
            this.label_used = new System.Windows.Forms.Label();
            this.textBox_bandwidthAvailable = new System.Windows.Forms.TextBox();
            this.textBox_storageAvailable = new System.Windows.Forms.TextBox();
            this.textBox_bandwidthLimit = new System.Windows.Forms.TextBox();
            this.textBox_storageLimit = new System.Windows.Forms.TextBox();
            this.label_available = new System.Windows.Forms.Label();
            this.label_limit = new System.Windows.Forms.Label();
            this.button_usageHistory = new System.Windows.Forms.Button();
            this.textBox_storageFolder = new System.Windows.Forms.TextBox();
            this.label_storageFolder = new System.Windows.Forms.Label();
            this.groupBox_userAccess = new System.Windows.Forms.GroupBox();
            this.textBox_physicalStorage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_previousUser = new System.Windows.Forms.Button();
            this.button_nextUser = new System.Windows.Forms.Button();
            this.button_editUser = new System.Windows.Forms.Button();
            this.panel_decorator = new System.Windows.Forms.Panel();
            this.groupBox_userAccountInfo.SuspendLayout();
            this.groupBox_userUsage.SuspendLayout();
            this.groupBox_userAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Location = new System.Drawing.Point(19, 32);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(41, 13);
            this.label_userId.TabIndex = 0;
            this.label_userId.Text = "User Id";
            // 
            // textBox_userId
            // 
            this.textBox_userId.Location = new System.Drawing.Point(122, 29);
            this.textBox_userId.Name = "textBox_userId";
            this.textBox_userId.ReadOnly = true;
            this.textBox_userId.Size = new System.Drawing.Size(299, 20);
            this.textBox_userId.TabIndex = 1;
            // 
            // label_userName
            // 
            this.label_userName.AutoSize = true;
            this.label_userName.Location = new System.Drawing.Point(19, 84);
            this.label_userName.Name = "label_userName";
            this.label_userName.Size = new System.Drawing.Size(58, 13);
            this.label_userName.TabIndex = 4;
            this.label_userName.Text = "User name";
            // 
            // label_accessId
            // 
            this.label_accessId.AutoSize = true;
            this.label_accessId.Location = new System.Drawing.Point(19, 110);
            this.label_accessId.Name = "label_accessId";
            this.label_accessId.Size = new System.Drawing.Size(54, 13);
            this.label_accessId.TabIndex = 6;
            this.label_accessId.Text = "Access Id";
            // 
            // label_storage
            // 
            this.label_storage.AutoSize = true;
            this.label_storage.Location = new System.Drawing.Point(21, 42);
            this.label_storage.Name = "label_storage";
            this.label_storage.Size = new System.Drawing.Size(44, 13);
            this.label_storage.TabIndex = 3;
            this.label_storage.Text = "Storage";
            // 
            // label_bandwidth
            // 
            this.label_bandwidth.AutoSize = true;
            this.label_bandwidth.Location = new System.Drawing.Point(22, 68);
            this.label_bandwidth.Name = "label_bandwidth";
            this.label_bandwidth.Size = new System.Drawing.Size(57, 13);
            this.label_bandwidth.TabIndex = 7;
            this.label_bandwidth.Text = "Bandwidth";
            // 
            // groupBox_userAccountInfo
            // 
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_accessId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.label_accessId);
            this.groupBox_userAccountInfo.Location = new System.Drawing.Point(12, 12);
            this.groupBox_userAccountInfo.Name = "groupBox_userAccountInfo";
            this.groupBox_userAccountInfo.Size = new System.Drawing.Size(446, 142);
            this.groupBox_userAccountInfo.TabIndex = 1;
            this.groupBox_userAccountInfo.TabStop = false;
            this.groupBox_userAccountInfo.Text = "User account";
            // 
            // textBox_userDescription
            // 
            this.textBox_userDescription.Location = new System.Drawing.Point(122, 55);
            this.textBox_userDescription.Name = "textBox_userDescription";
            this.textBox_userDescription.ReadOnly = true;
            this.textBox_userDescription.Size = new System.Drawing.Size(299, 20);
            this.textBox_userDescription.TabIndex = 3;
            // 
            // label_userDescription
            // 
            this.label_userDescription.AutoSize = true;
            this.label_userDescription.Location = new System.Drawing.Point(19, 58);
            this.label_userDescription.Name = "label_userDescription";
            this.label_userDescription.Size = new System.Drawing.Size(83, 13);
            this.label_userDescription.TabIndex = 2;
            this.label_userDescription.Text = "User description";
            // 
            // textBox_accessId
            // 
            this.textBox_accessId.Location = new System.Drawing.Point(122, 107);
            this.textBox_accessId.Name = "textBox_accessId";
            this.textBox_accessId.ReadOnly = true;
            this.textBox_accessId.Size = new System.Drawing.Size(299, 20);
            this.textBox_accessId.TabIndex = 7;
            // 
            // textBox_userName
            // 
            this.textBox_userName.Location = new System.Drawing.Point(122, 84);
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.ReadOnly = true;
            this.textBox_userName.Size = new System.Drawing.Size(299, 20);
            this.textBox_userName.TabIndex = 5;
            // 
            // groupBox_userUsage
            // 
            this.groupBox_userUsage.Controls.Add(this.panel_decorator);
            this.groupBox_userUsage.Controls.Add(this.textBox_bandwidthUsed);
            this.groupBox_userUsage.Controls.Add(this.textBox_storageUsed);
            this.groupBox_userUsage.Controls.Add(this.label_used);
            this.groupBox_userUsage.Controls.Add(this.textBox_bandwidthAvailable);
            this.groupBox_userUsage.Controls.Add(this.textBox_storageAvailable);
            this.groupBox_userUsage.Controls.Add(this.textBox_bandwidthLimit);
            this.groupBox_userUsage.Controls.Add(this.textBox_storageLimit);
            this.groupBox_userUsage.Controls.Add(this.label_available);
            this.groupBox_userUsage.Controls.Add(this.label_limit);
            this.groupBox_userUsage.Controls.Add(this.label_storage);
            this.groupBox_userUsage.Controls.Add(this.label_bandwidth);
            this.groupBox_userUsage.Location = new System.Drawing.Point(12, 160);
            this.groupBox_userUsage.Name = "groupBox_userUsage";
            this.groupBox_userUsage.Size = new System.Drawing.Size(446, 109);
            this.groupBox_userUsage.TabIndex = 2;
            this.groupBox_userUsage.TabStop = false;
            this.groupBox_userUsage.Text = "Usage";
            // 
            // textBox_bandwidthUsed
            // 
            this.textBox_bandwidthUsed.Location = new System.Drawing.Point(326, 65);
            this.textBox_bandwidthUsed.Name = "textBox_bandwidthUsed";
            this.textBox_bandwidthUsed.ReadOnly = true;
            this.textBox_bandwidthUsed.Size = new System.Drawing.Size(71, 20);
            this.textBox_bandwidthUsed.TabIndex = 10;
            // 
            // textBox_storageUsed
            // 
            this.textBox_storageUsed.Location = new System.Drawing.Point(326, 39);
            this.textBox_storageUsed.Name = "textBox_storageUsed";
            this.textBox_storageUsed.ReadOnly = true;
            this.textBox_storageUsed.Size = new System.Drawing.Size(71, 20);
            this.textBox_storageUsed.TabIndex = 6;
            // 
            // label_used
            // 
            this.label_used.AutoSize = true;
            this.label_used.Location = new System.Drawing.Point(350, 16);
            this.label_used.Name = "label_used";
            this.label_used.Size = new System.Drawing.Size(32, 13);
            this.label_used.TabIndex = 2;
            this.label_used.Text = "Used";
            // 
            // textBox_bandwidthAvailable
            // 
            this.textBox_bandwidthAvailable.Location = new System.Drawing.Point(201, 65);
            this.textBox_bandwidthAvailable.Name = "textBox_bandwidthAvailable";
            this.textBox_bandwidthAvailable.ReadOnly = true;
            this.textBox_bandwidthAvailable.Size = new System.Drawing.Size(71, 20);
            this.textBox_bandwidthAvailable.TabIndex = 9;
            // 
            // textBox_storageAvailable
            // 
            this.textBox_storageAvailable.Location = new System.Drawing.Point(201, 39);
            this.textBox_storageAvailable.Name = "textBox_storageAvailable";
            this.textBox_storageAvailable.ReadOnly = true;
            this.textBox_storageAvailable.Size = new System.Drawing.Size(71, 20);
            this.textBox_storageAvailable.TabIndex = 5;
            // 
            // textBox_bandwidthLimit
            // 
            this.textBox_bandwidthLimit.Location = new System.Drawing.Point(124, 65);
            this.textBox_bandwidthLimit.Name = "textBox_bandwidthLimit";
            this.textBox_bandwidthLimit.ReadOnly = true;
            this.textBox_bandwidthLimit.Size = new System.Drawing.Size(71, 20);
            this.textBox_bandwidthLimit.TabIndex = 8;
            // 
            // textBox_storageLimit
            // 
            this.textBox_storageLimit.Location = new System.Drawing.Point(124, 39);
            this.textBox_storageLimit.Name = "textBox_storageLimit";
            this.textBox_storageLimit.ReadOnly = true;
            this.textBox_storageLimit.Size = new System.Drawing.Size(71, 20);
            this.textBox_storageLimit.TabIndex = 4;
            // 
            // label_available
            // 
            this.label_available.AutoSize = true;
            this.label_available.Location = new System.Drawing.Point(211, 16);
            this.label_available.Name = "label_available";
            this.label_available.Size = new System.Drawing.Size(50, 13);
            this.label_available.TabIndex = 1;
            this.label_available.Text = "Available";
            // 
            // label_limit
            // 
            this.label_limit.AutoSize = true;
            this.label_limit.Location = new System.Drawing.Point(143, 16);
            this.label_limit.Name = "label_limit";
            this.label_limit.Size = new System.Drawing.Size(28, 13);
            this.label_limit.TabIndex = 0;
            this.label_limit.Text = "Limit";
            // 
            // button_usageHistory
            // 
            this.button_usageHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_usageHistory.Location = new System.Drawing.Point(12, 391);
            this.button_usageHistory.Name = "button_usageHistory";
            this.button_usageHistory.Size = new System.Drawing.Size(104, 23);
            this.button_usageHistory.TabIndex = 4;
            this.button_usageHistory.Text = "Copy to clipboard";
            this.button_usageHistory.UseVisualStyleBackColor = true;
            this.button_usageHistory.Click += new System.EventHandler(this.button_usageHistory_Click);
            // 
            // textBox_storageFolder
            // 
            this.textBox_storageFolder.Location = new System.Drawing.Point(115, 31);
            this.textBox_storageFolder.Name = "textBox_storageFolder";
            this.textBox_storageFolder.ReadOnly = true;
            this.textBox_storageFolder.Size = new System.Drawing.Size(306, 20);
            this.textBox_storageFolder.TabIndex = 1;
            // 
            // label_storageFolder
            // 
            this.label_storageFolder.AutoSize = true;
            this.label_storageFolder.Location = new System.Drawing.Point(12, 31);
            this.label_storageFolder.Name = "label_storageFolder";
            this.label_storageFolder.Size = new System.Drawing.Size(73, 13);
            this.label_storageFolder.TabIndex = 0;
            this.label_storageFolder.Text = "Storage folder";
            // 
            // groupBox_userAccess
            // 
            this.groupBox_userAccess.Controls.Add(this.textBox_physicalStorage);
            this.groupBox_userAccess.Controls.Add(this.label1);
            this.groupBox_userAccess.Controls.Add(this.label_storageFolder);
            this.groupBox_userAccess.Controls.Add(this.textBox_storageFolder);
            this.groupBox_userAccess.Location = new System.Drawing.Point(12, 275);
            this.groupBox_userAccess.Name = "groupBox_userAccess";
            this.groupBox_userAccess.Size = new System.Drawing.Size(446, 94);
            this.groupBox_userAccess.TabIndex = 3;
            this.groupBox_userAccess.TabStop = false;
            this.groupBox_userAccess.Text = "Access";
            // 
            // textBox_physicalStorage
            // 
            this.textBox_physicalStorage.Location = new System.Drawing.Point(115, 57);
            this.textBox_physicalStorage.Name = "textBox_physicalStorage";
            this.textBox_physicalStorage.ReadOnly = true;
            this.textBox_physicalStorage.Size = new System.Drawing.Size(306, 20);
            this.textBox_physicalStorage.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Physical storage ";
            // 
            // button_previousUser
            // 
            this.button_previousUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_previousUser.Location = new System.Drawing.Point(245, 391);
            this.button_previousUser.Name = "button_previousUser";
            this.button_previousUser.Size = new System.Drawing.Size(104, 23);
            this.button_previousUser.TabIndex = 6;
            this.button_previousUser.Text = "<< Previous";
            this.button_previousUser.UseVisualStyleBackColor = true;
            this.button_previousUser.Click += new System.EventHandler(this.button_previousUser_Click);
            // 
            // button_nextUser
            // 
            this.button_nextUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_nextUser.Location = new System.Drawing.Point(355, 391);
            this.button_nextUser.Name = "button_nextUser";
            this.button_nextUser.Size = new System.Drawing.Size(104, 23);
            this.button_nextUser.TabIndex = 0;
            this.button_nextUser.Text = "Next >>";
            this.button_nextUser.UseVisualStyleBackColor = true;
            this.button_nextUser.Click += new System.EventHandler(this.button_nextUser_Click);
            // 
            // button_editUser
            // 
            this.button_editUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_editUser.Location = new System.Drawing.Point(122, 391);
            this.button_editUser.Name = "button_editUser";
            this.button_editUser.Size = new System.Drawing.Size(104, 23);
            this.button_editUser.TabIndex = 5;
            this.button_editUser.Text = "Edit user";
            this.button_editUser.UseVisualStyleBackColor = true;
            this.button_editUser.Click += new System.EventHandler(this.button_editUser_Click);
            // 
            // panel_decorator
            // 
            this.panel_decorator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_decorator.Location = new System.Drawing.Point(298, 22);
            this.panel_decorator.Name = "panel_decorator";
            this.panel_decorator.Size = new System.Drawing.Size(1, 71);
            this.panel_decorator.TabIndex = 11;
            // 
            // UserViewerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 422);
            this.Controls.Add(this.button_editUser);
            this.Controls.Add(this.button_usageHistory);
            this.Controls.Add(this.button_nextUser);
            this.Controls.Add(this.button_previousUser);
            this.Controls.Add(this.groupBox_userAccess);
            this.Controls.Add(this.groupBox_userUsage);
            this.Controls.Add(this.groupBox_userAccountInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserViewerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User viewer";
            this.Load += new System.EventHandler(this.UserViewer_Load);
            this.groupBox_userAccountInfo.ResumeLayout(false);
            this.groupBox_userAccountInfo.PerformLayout();
            this.groupBox_userUsage.ResumeLayout(false);
            this.groupBox_userUsage.PerformLayout();
            this.groupBox_userAccess.ResumeLayout(false);
            this.groupBox_userAccess.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
