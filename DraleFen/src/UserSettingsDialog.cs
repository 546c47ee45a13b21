/*
 * A modal form that creates a new user or edits the one passed in through UserObject. It shows the
 * user's id, description, name, access id, storage and bandwidth limits in scaled units, storage
 * folder and a target folder for a device configuration file. On Load, a null UserObject selects
 * create mode: a fresh User is built and a seat check may lock the inputs. Otherwise the fields
 * are filled from the user and the identity and folder controls are locked until the access id
 * checkbox is confirmed. Saving validates the inputs, converts the limits back to bytes, writes
 * them to the user, may build a configuration file, then adds or saves the user, sets the Was...
 * flags and closes. Key handlers filter what is typed or pasted into the name and access id boxes.
 */
namespace DraleFen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using VelneVik;
    using DraleFen.Resources;

    /// <summary>
    /// Form to create/edit OBHViewer user attributes.
    /// </summary>
    public class UserSettingsDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// User being created or edited. It is null before Load only when the caller wants a new
        /// user, and Load then replaces it with a new User, so handlers after Load always have one.
        /// </summary>
        private VelneVik.User mUser;
        /// <summary>
        /// Set only in Load when no user was supplied. It picks AddUser over SaveSettings and makes
        /// the target folder mandatory on save.
        /// </summary>
        private bool mbCreateNewUser;
        /// <summary>
        /// Set after a successful save or delete, just before the form closes.
        /// </summary>
        private bool mbUserObjectUpdated;
        /// <summary>
        /// Set only by a save that runs while the access id box is enabled, which is when a new
        /// access id and configuration file are written.
        /// </summary>
        private bool mbRemoteUserInformationUpdated;
        /// <summary>
        /// Once the warning has been accepted, later toggles of the access id checkbox take effect
        /// without asking again.
        /// </summary>
        private bool mbWarnedEditNameorAccessValues;
        private bool mbUserObjectDeleted;
        /// <summary>
        /// Supplies OBHMaster for the default storage folder, AddUser and DeleteUser. The seat
        /// check in verifyNewUserCanBeCreated reads Utility.Common instead of this field.
        /// </summary>
        private ICommonAccess mCommon;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if one was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form releases its own window and child controls after the container is
            // handled.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_userId = new System.Windows.Forms.TextBox();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.label_userName = new System.Windows.Forms.Label();
            this.textBox_accessId = new System.Windows.Forms.TextBox();
            this.label_accessId = new System.Windows.Forms.Label();
            this.checkBox_accessId = new System.Windows.Forms.CheckBox();
            this.label_storageFolder = new System.Windows.Forms.Label();
            this.textBox_storageFolder = new System.Windows.Forms.TextBox();
            this.button_selectStorageFolder = new System.Windows.Forms.Button();
            this.label_storageLimit = new System.Windows.Forms.Label();
            this.textBox_storageLimit = new System.Windows.Forms.TextBox();
            this.comboBox_storageLimitUnits = new System.Windows.Forms.ComboBox();
            this.comboBox_bandwidthLimitPeriod = new System.Windows.Forms.ComboBox();
            this.label_bandwidthLimitPer = new System.Windows.Forms.Label();
            this.comboBox_bandwidthLimitUnits = new System.Windows.Forms.ComboBox();
            this.textBox_bandwidthLimit = new System.Windows.Forms.TextBox();
            this.label_bandwidthLimit = new System.Windows.Forms.Label();
            this.checkBox_disableUser = new System.Windows.Forms.CheckBox();
            this.button_createOrUpdateUser = new System.Windows.Forms.Button();
            this.button_deleteUser = new System.Windows.Forms.Button();
            this.groupBox_userAccountInfo = new System.Windows.Forms.GroupBox();
            this.textBox_userDescription = new System.Windows.Forms.TextBox();
            this.label_userDescription = new System.Windows.Forms.Label();
            this.button_randomAccessId = new System.Windows.Forms.Button();
            this.button_randomUsername = new System.Windows.Forms.Button();
            this.button_browseConfigFolder = new System.Windows.Forms.Button();
            this.textBox_configFolder = new System.Windows.Forms.TextBox();
            this.label_configFolder = new System.Windows.Forms.Label();
            this.groupBox_userLimits = new System.Windows.Forms.GroupBox();
            this.groupBox_userAccess = new System.Windows.Forms.GroupBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_results = new System.Windows.Forms.GroupBox();
            this.groupBox_userAccountInfo.SuspendLayout();
            this.groupBox_userLimits.SuspendLayout();
            this.groupBox_userAccess.SuspendLayout();
            this.groupBox_results.SuspendLayout();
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
            this.textBox_userId.Location = new System.Drawing.Point(121, 29);
            this.textBox_userId.Name = "textBox_userId";
            this.textBox_userId.ReadOnly = true;
            this.textBox_userId.Size = new System.Drawing.Size(284, 20);
            this.textBox_userId.TabIndex = 1;
            //
            // textBox_userName
            //
            this.textBox_userName.Location = new System.Drawing.Point(121, 82);
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(185, 20);
            this.textBox_userName.TabIndex = 5;
            this.textBox_userName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_userName_KeyDown);
            //
            // label_userName
            //
            this.label_userName.AutoSize = true;
            this.label_userName.Location = new System.Drawing.Point(19, 85);
            this.label_userName.Name = "label_userName";
            this.label_userName.Size = new System.Drawing.Size(58, 13);
            this.label_userName.TabIndex = 4;
            this.label_userName.Text = "User name";
            //
            // textBox_accessId
            //
            this.textBox_accessId.Location = new System.Drawing.Point(121, 108);
            this.textBox_accessId.Name = "textBox_accessId";
            this.textBox_accessId.Size = new System.Drawing.Size(185, 20);
            this.textBox_accessId.TabIndex = 8;
            this.textBox_accessId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_accessId_KeyDown);
            //
            // label_accessId
            //
            this.label_accessId.AutoSize = true;
            this.label_accessId.Location = new System.Drawing.Point(19, 111);
            this.label_accessId.Name = "label_accessId";
            this.label_accessId.Size = new System.Drawing.Size(54, 13);
            this.label_accessId.TabIndex = 7;
            this.label_accessId.Text = "Access Id";
            //
            // checkBox_accessId
            //
            this.checkBox_accessId.AutoSize = true;
            this.checkBox_accessId.Location = new System.Drawing.Point(416, 110);
            this.checkBox_accessId.Name = "checkBox_accessId";
            this.checkBox_accessId.Size = new System.Drawing.Size(15, 14);
            this.checkBox_accessId.TabIndex = 10;
            this.checkBox_accessId.UseVisualStyleBackColor = true;
            this.checkBox_accessId.CheckedChanged += new System.EventHandler(this.checkBox_accessId_CheckedChanged);
            //
            // label_storageFolder
            //
            this.label_storageFolder.AutoSize = true;
            this.label_storageFolder.Location = new System.Drawing.Point(12, 28);
            this.label_storageFolder.Name = "label_storageFolder";
            this.label_storageFolder.Size = new System.Drawing.Size(73, 13);
            this.label_storageFolder.TabIndex = 0;
            this.label_storageFolder.Text = "Storage folder";
            //
            // textBox_storageFolder
            //
            this.textBox_storageFolder.Location = new System.Drawing.Point(115, 28);
            this.textBox_storageFolder.Name = "textBox_storageFolder";
            this.textBox_storageFolder.ReadOnly = true;
            this.textBox_storageFolder.Size = new System.Drawing.Size(244, 20);
            this.textBox_storageFolder.TabIndex = 1;
            //
            // button_selectStorageFolder
            //
            this.button_selectStorageFolder.Location = new System.Drawing.Point(365, 26);
            this.button_selectStorageFolder.Name = "button_selectStorageFolder";
            this.button_selectStorageFolder.Size = new System.Drawing.Size(75, 23);
            this.button_selectStorageFolder.TabIndex = 2;
            this.button_selectStorageFolder.Text = "Browse";
            this.button_selectStorageFolder.UseVisualStyleBackColor = true;
            this.button_selectStorageFolder.Click += new System.EventHandler(this.button_selectStorageFolder_Click);
            //
            // label_storageLimit
            //
            this.label_storageLimit.AutoSize = true;
            this.label_storageLimit.Location = new System.Drawing.Point(18, 30);
            this.label_storageLimit.Name = "label_storageLimit";
            this.label_storageLimit.Size = new System.Drawing.Size(64, 13);
            this.label_storageLimit.TabIndex = 0;
            this.label_storageLimit.Text = "Storage limit";
            //
            // textBox_storageLimit
            //
            this.textBox_storageLimit.Location = new System.Drawing.Point(122, 27);
            this.textBox_storageLimit.Name = "textBox_storageLimit";
            this.textBox_storageLimit.Size = new System.Drawing.Size(110, 20);
            this.textBox_storageLimit.TabIndex = 1;
            this.textBox_storageLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // comboBox_storageLimitUnits
            //
            this.comboBox_storageLimitUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_storageLimitUnits.FormattingEnabled = true;
            this.comboBox_storageLimitUnits.Location = new System.Drawing.Point(238, 26);
            this.comboBox_storageLimitUnits.Name = "comboBox_storageLimitUnits";
            this.comboBox_storageLimitUnits.Size = new System.Drawing.Size(68, 21);
            this.comboBox_storageLimitUnits.TabIndex = 2;
            //
            // comboBox_bandwidthLimitPeriod
            //
            this.comboBox_bandwidthLimitPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bandwidthLimitPeriod.FormattingEnabled = true;
            this.comboBox_bandwidthLimitPeriod.Location = new System.Drawing.Point(368, 53);
            this.comboBox_bandwidthLimitPeriod.Name = "comboBox_bandwidthLimitPeriod";
            this.comboBox_bandwidthLimitPeriod.Size = new System.Drawing.Size(68, 21);
            this.comboBox_bandwidthLimitPeriod.TabIndex = 7;
            //
            // label_bandwidthLimitPer
            //
            this.label_bandwidthLimitPer.AutoSize = true;
            this.label_bandwidthLimitPer.Location = new System.Drawing.Point(326, 57);
            this.label_bandwidthLimitPer.Name = "label_bandwidthLimitPer";
            this.label_bandwidthLimitPer.Size = new System.Drawing.Size(22, 13);
            this.label_bandwidthLimitPer.TabIndex = 6;
            this.label_bandwidthLimitPer.Text = "per";
            //
            // comboBox_bandwidthLimitUnits
            //
            this.comboBox_bandwidthLimitUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bandwidthLimitUnits.FormattingEnabled = true;
            this.comboBox_bandwidthLimitUnits.Location = new System.Drawing.Point(238, 53);
            this.comboBox_bandwidthLimitUnits.Name = "comboBox_bandwidthLimitUnits";
            this.comboBox_bandwidthLimitUnits.Size = new System.Drawing.Size(68, 21);
            this.comboBox_bandwidthLimitUnits.TabIndex = 5;
            //
            // textBox_bandwidthLimit
            //
            this.textBox_bandwidthLimit.Location = new System.Drawing.Point(122, 54);
            this.textBox_bandwidthLimit.Name = "textBox_bandwidthLimit";
            this.textBox_bandwidthLimit.Size = new System.Drawing.Size(110, 20);
            this.textBox_bandwidthLimit.TabIndex = 4;
            this.textBox_bandwidthLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label_bandwidthLimit
            //
            this.label_bandwidthLimit.AutoSize = true;
            this.label_bandwidthLimit.Location = new System.Drawing.Point(18, 57);
            this.label_bandwidthLimit.Name = "label_bandwidthLimit";
            this.label_bandwidthLimit.Size = new System.Drawing.Size(77, 13);
            this.label_bandwidthLimit.TabIndex = 3;
            this.label_bandwidthLimit.Text = "Bandwidth limit";
            //
            // checkBox_disableUser
            //
            this.checkBox_disableUser.AutoSize = true;
            this.checkBox_disableUser.Location = new System.Drawing.Point(15, 61);
            this.checkBox_disableUser.Name = "checkBox_disableUser";
            this.checkBox_disableUser.Size = new System.Drawing.Size(67, 17);
            this.checkBox_disableUser.TabIndex = 3;
            this.checkBox_disableUser.Text = "Disabled";
            this.checkBox_disableUser.UseVisualStyleBackColor = true;
            //
            // button_createOrUpdateUser
            //
            this.button_createOrUpdateUser.Location = new System.Drawing.Point(303, 439);
            this.button_createOrUpdateUser.Name = "button_createOrUpdateUser";
            this.button_createOrUpdateUser.Size = new System.Drawing.Size(75, 23);
            this.button_createOrUpdateUser.TabIndex = 5;
            this.button_createOrUpdateUser.Text = "Save";
            this.button_createOrUpdateUser.UseVisualStyleBackColor = true;
            this.button_createOrUpdateUser.Click += new System.EventHandler(this.button_createOrUpdateUser_Click);
            //
            // button_deleteUser
            //
            this.button_deleteUser.Location = new System.Drawing.Point(15, 439);
            this.button_deleteUser.Name = "button_deleteUser";
            this.button_deleteUser.Size = new System.Drawing.Size(75, 23);
            this.button_deleteUser.TabIndex = 4;
            this.button_deleteUser.Text = "Delete user";
            this.button_deleteUser.UseVisualStyleBackColor = true;
            this.button_deleteUser.Click += new System.EventHandler(this.button_deleteUser_Click);
            //
            // groupBox_userAccountInfo
            //
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.button_randomAccessId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_accessId);
            this.groupBox_userAccountInfo.Controls.Add(this.button_randomUsername);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.label_accessId);
            this.groupBox_userAccountInfo.Controls.Add(this.checkBox_accessId);
            this.groupBox_userAccountInfo.Location = new System.Drawing.Point(13, 13);
            this.groupBox_userAccountInfo.Name = "groupBox_userAccountInfo";
            this.groupBox_userAccountInfo.Size = new System.Drawing.Size(446, 143);
            this.groupBox_userAccountInfo.TabIndex = 0;
            this.groupBox_userAccountInfo.TabStop = false;
            this.groupBox_userAccountInfo.Text = "User account";
            //
            // textBox_userDescription
            //
            this.textBox_userDescription.Location = new System.Drawing.Point(121, 54);
            this.textBox_userDescription.Name = "textBox_userDescription";
            this.textBox_userDescription.Size = new System.Drawing.Size(285, 20);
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
            // button_randomAccessId
            //
            this.button_randomAccessId.Location = new System.Drawing.Point(312, 106);
            this.button_randomAccessId.Name = "button_randomAccessId";
            this.button_randomAccessId.Size = new System.Drawing.Size(93, 23);
            this.button_randomAccessId.TabIndex = 9;
            this.button_randomAccessId.Text = "Random ID";
            this.button_randomAccessId.UseVisualStyleBackColor = true;
            this.button_randomAccessId.Click += new System.EventHandler(this.button_randomAccessId_Click);
            //
            // button_randomUsername
            //
            this.button_randomUsername.Location = new System.Drawing.Point(312, 80);
            this.button_randomUsername.Name = "button_randomUsername";
            this.button_randomUsername.Size = new System.Drawing.Size(93, 23);
            this.button_randomUsername.TabIndex = 6;
            this.button_randomUsername.Text = "Random Name";
            this.button_randomUsername.UseVisualStyleBackColor = true;
            this.button_randomUsername.Click += new System.EventHandler(this.button_randomUsername_Click);
            //
            // button_browseConfigFolder
            //
            this.button_browseConfigFolder.Location = new System.Drawing.Point(365, 25);
            this.button_browseConfigFolder.Name = "button_browseConfigFolder";
            this.button_browseConfigFolder.Size = new System.Drawing.Size(75, 23);
            this.button_browseConfigFolder.TabIndex = 2;
            this.button_browseConfigFolder.Text = "Browse";
            this.button_browseConfigFolder.UseVisualStyleBackColor = true;
            this.button_browseConfigFolder.Click += new System.EventHandler(this.button_browseConfigFolder_Click);
            //
            // textBox_configFolder
            //
            this.textBox_configFolder.Location = new System.Drawing.Point(115, 27);
            this.textBox_configFolder.Name = "textBox_configFolder";
            this.textBox_configFolder.ReadOnly = true;
            this.textBox_configFolder.Size = new System.Drawing.Size(244, 20);
            this.textBox_configFolder.TabIndex = 1;
            //
            // label_configFolder
            //
            this.label_configFolder.AutoSize = true;
            this.label_configFolder.Location = new System.Drawing.Point(12, 30);
            this.label_configFolder.Name = "label_configFolder";
            this.label_configFolder.Size = new System.Drawing.Size(67, 13);
            this.label_configFolder.TabIndex = 0;
            this.label_configFolder.Text = "Target folder";
            //
            // groupBox_userLimits
            //
            this.groupBox_userLimits.Controls.Add(this.label_storageLimit);
            this.groupBox_userLimits.Controls.Add(this.textBox_storageLimit);
            this.groupBox_userLimits.Controls.Add(this.comboBox_storageLimitUnits);
            this.groupBox_userLimits.Controls.Add(this.label_bandwidthLimit);
            this.groupBox_userLimits.Controls.Add(this.textBox_bandwidthLimit);
            this.groupBox_userLimits.Controls.Add(this.comboBox_bandwidthLimitPeriod);
            this.groupBox_userLimits.Controls.Add(this.comboBox_bandwidthLimitUnits);
            this.groupBox_userLimits.Controls.Add(this.label_bandwidthLimitPer);
            this.groupBox_userLimits.Location = new System.Drawing.Point(12, 162);
            this.groupBox_userLimits.Name = "groupBox_userLimits";
            this.groupBox_userLimits.Size = new System.Drawing.Size(446, 94);
            this.groupBox_userLimits.TabIndex = 1;
            this.groupBox_userLimits.TabStop = false;
            this.groupBox_userLimits.Text = "Limits";
            //
            // groupBox_userAccess
            //
            this.groupBox_userAccess.Controls.Add(this.label_storageFolder);
            this.groupBox_userAccess.Controls.Add(this.textBox_storageFolder);
            this.groupBox_userAccess.Controls.Add(this.button_selectStorageFolder);
            this.groupBox_userAccess.Controls.Add(this.checkBox_disableUser);
            this.groupBox_userAccess.Location = new System.Drawing.Point(12, 262);
            this.groupBox_userAccess.Name = "groupBox_userAccess";
            this.groupBox_userAccess.Size = new System.Drawing.Size(446, 94);
            this.groupBox_userAccess.TabIndex = 2;
            this.groupBox_userAccess.TabStop = false;
            this.groupBox_userAccess.Text = "Access";
            //
            // button_cancel
            //
            this.button_cancel.Location = new System.Drawing.Point(384, 439);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            //
            // groupBox_results
            //
            this.groupBox_results.Controls.Add(this.button_browseConfigFolder);
            this.groupBox_results.Controls.Add(this.textBox_configFolder);
            this.groupBox_results.Controls.Add(this.label_configFolder);
            this.groupBox_results.Location = new System.Drawing.Point(12, 362);
            this.groupBox_results.Name = "groupBox_results";
            this.groupBox_results.Size = new System.Drawing.Size(446, 66);
            this.groupBox_results.TabIndex = 3;
            this.groupBox_results.TabStop = false;
            this.groupBox_results.Text = "Device configuration file";
            //
            // UserSettingsDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 472);
            this.Controls.Add(this.groupBox_results);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.groupBox_userAccess);
            this.Controls.Add(this.groupBox_userLimits);
            this.Controls.Add(this.groupBox_userAccountInfo);
            this.Controls.Add(this.button_deleteUser);
            this.Controls.Add(this.button_createOrUpdateUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User settings";
            this.Load += new System.EventHandler(this.UserSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserSettings_KeyDown);
            this.groupBox_userAccountInfo.ResumeLayout(false);
            this.groupBox_userAccountInfo.PerformLayout();
            this.groupBox_userLimits.ResumeLayout(false);
            this.groupBox_userLimits.PerformLayout();
            this.groupBox_userAccess.ResumeLayout(false);
            this.groupBox_userAccess.PerformLayout();
            this.groupBox_results.ResumeLayout(false);
            this.groupBox_results.PerformLayout();
            this.ResumeLayout(false);
        }

        private Label label_userId;
        private System.Windows.Forms.TextBox textBox_userId;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label_userName;
        private System.Windows.Forms.TextBox textBox_accessId;
        private System.Windows.Forms.Label label_accessId;
        private System.Windows.Forms.CheckBox checkBox_accessId;
        private System.Windows.Forms.Label label_storageFolder;
        private System.Windows.Forms.TextBox textBox_storageFolder;
        private System.Windows.Forms.Button button_selectStorageFolder;
        private System.Windows.Forms.Label label_storageLimit;
        private System.Windows.Forms.TextBox textBox_storageLimit;
        private System.Windows.Forms.ComboBox comboBox_storageLimitUnits;
        private System.Windows.Forms.ComboBox comboBox_bandwidthLimitPeriod;
        private System.Windows.Forms.Label label_bandwidthLimitPer;
        private System.Windows.Forms.ComboBox comboBox_bandwidthLimitUnits;
        private System.Windows.Forms.TextBox textBox_bandwidthLimit;
        private System.Windows.Forms.Label label_bandwidthLimit;
        private System.Windows.Forms.CheckBox checkBox_disableUser;
        private System.Windows.Forms.Button button_createOrUpdateUser;
        private System.Windows.Forms.Button button_deleteUser;
        private System.Windows.Forms.GroupBox groupBox_userAccountInfo;
        private System.Windows.Forms.GroupBox groupBox_userLimits;
        private System.Windows.Forms.GroupBox groupBox_userAccess;
        private System.Windows.Forms.Button button_randomAccessId;
        private System.Windows.Forms.Button button_randomUsername;
        private System.Windows.Forms.TextBox textBox_userDescription;
        private System.Windows.Forms.Label label_userDescription;
        private System.Windows.Forms.Button button_browseConfigFolder;
        private System.Windows.Forms.TextBox textBox_configFolder;
        private System.Windows.Forms.Label label_configFolder;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.GroupBox groupBox_results;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingsDialog"/> class.
        /// </summary>
        public UserSettingsDialog(ICommonAccess Common)
        {
            // The access object has to be stored before Load runs, because Load reads OBHMaster
            // through it.
            mCommon = Common;
            InitializeComponent();
        }
        
        /// <summary>
        /// Flag to track if remote Storage Unit was made updated.
        /// </summary>
        /// <value><c>true</c> if ws remote user information Update; otherwise, <c>false</c>.</value>
        public bool WasRemoteUserInformationUpdated
        {
            // True only when a save wrote an access id, in create mode or after the access id
            // checkbox was unlocked.
            get { return mbRemoteUserInformationUpdated;}
        }
        
        /// <summary>
        /// Flag to track if user object was edited.
        /// </summary>
        /// <value><c>true</c> if user object was edited; otherwise, <c>false</c>.</value>
        public bool WasUserObjectUpdated
        {
            get { return mbUserObjectUpdated;}
        }
        
        /// <summary>
        /// Flag to track if user object was deleted.
        /// </summary>
        /// <value><c>true</c> if was user object deleted; otherwise, <c>false</c>.</value>
        public bool WasUserObjectDeleted
        {
            // Set together with WasUserObjectUpdated, so a delete also reports an update.
            get { return mbUserObjectDeleted; }
        }
    
        /// <summary>
        /// Gets or sets the user object to create, update, or delete.
        /// </summary>
        /// <value>The user object.</value>
        public VelneVik.User UserObject
        {
            // Set before showing the dialog to edit a user. Leave it null to create one, and after
            // Load it returns the new User.
            get { return mUser; }
            set { mUser = value; }
        }

        /// <summary>
        /// Fills the unit and period lists, applies defaults, then branches on mUser: null means
        /// create, otherwise the user's stored values are loaded and converted to display units.
        /// </summary>
        private void UserSettings_Load(object sender, EventArgs e)
        {
            // The delete button stays hidden until UserSettings_KeyDown sees Ctrl+Alt+Shift held.
            this.button_deleteUser.Visible = false;

            // List order fixes the index mapping used by the load and save switches: 0 is GB
            // (1073741824 bytes), 1 is MB (1048576), 2 is KB (1024) and 3 is plain bytes.
            this.comboBox_storageLimitUnits.Items.Add(ProductResources.str_gb);
            this.comboBox_storageLimitUnits.Items.Add(ProductResources.str_mb);
            this.comboBox_storageLimitUnits.Items.Add(ProductResources.str_kb);
            this.comboBox_storageLimitUnits.Items.Add(ProductResources.str_bytes);

            this.comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_gb);
            this.comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_mb);
            this.comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_kb);
            this.comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_bytes);

            // Save casts SelectedIndex + 1 to TimeframeLimit, so day, week and month must keep
            // this order to line up with the enum's numbering.
            this.comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_day);
            this.comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_week);
            this.comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_month);

            // Disabled up front. In create mode the seat check later sets the text box's Enabled
            // state, but nothing here re-enables the two combo boxes.
            this.comboBox_bandwidthLimitPeriod.Enabled = false;
            this.comboBox_bandwidthLimitUnits.Enabled = false;
            this.textBox_bandwidthLimit.Enabled = false;
            
            // Defaults are GB, GB and month. The edit branch overrides them from the stored
            // values.
            this.comboBox_storageLimitUnits.SelectedIndex = 0;
            this.comboBox_bandwidthLimitUnits.SelectedIndex = 0;
            this.comboBox_bandwidthLimitPeriod.SelectedIndex = 2;

            if (this.mUser == null)
            {
                // Creating a new user.
                this.mUser = new VelneVik.User();
                // Only this flag remembers create mode, because mUser is no longer null after this
                // point.
                this.mbCreateNewUser = true;
                // In create mode the access id box is editable from the start, so the unlock
                // checkbox is not needed.
                this.checkBox_accessId.Visible = false;
                this.textBox_userId.Text = this.mUser.Id;
                this.textBox_storageFolder.Text = mCommon.OBHMaster.DefaultStorageFolder;
                // A limit of 0 is saved as 0, and for bandwidth it also clears the cycle to
                // TL_Unknown.
                this.textBox_storageLimit.Text = "0";
                this.textBox_bandwidthLimit.Text = "0";
                this.Text = ProductResources.str_create_user;
                
                // Make sure the user can be created.
                if (this.verifyNewUserCanBeCreated() == false)
                {
                    DialogResult loginResult = MessageBoxEx.Show(this, 
                                                                 ProductResources.str_maximum_users, 
                                                                 ProductResources.str_error, 
                                                                 MessageBoxButtons.YesNo, 
                                                                 MessageBoxIcon.Question);
                    if (loginResult == DialogResult.Yes)
                    {
                        LoginDialog loginDlg = new LoginDialog(mCommon);
                        loginDlg.ShowDialog();
                        this.verifyNewUserCanBeCreated();
                    }
                }
                
                // Only create mode gets a default target folder. In edit mode the box stays empty,
                // so unlocking the access id also means browsing for a folder before saving.
                this.textBox_configFolder.Text = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            }
            else
            {
                // Editing existing user.
                this.textBox_userId.Text = this.mUser.Id;
                this.textBox_userDescription.Text = this.mUser.Description;
                this.textBox_storageFolder.Text = mUser.StorageFolder;

                // Name, access id and both folder pickers are locked for an existing user. The
                // access id checkbox can later unlock the access id, its random button and the
                // target folder browse button, but not the name or the storage folder.
                this.textBox_userName.Text = this.mUser.FriendlyName;
                this.textBox_userName.Enabled = false;
                this.button_randomUsername.Enabled = false;
                this.textBox_accessId.Enabled = false;
                this.button_randomAccessId.Enabled = false;
                this.button_selectStorageFolder.Enabled = false;
                this.button_browseConfigFolder.Enabled = false;
                this.textBox_accessId.Text = this.mUser.AccessId;

                // Picks the largest unit that divides the byte count exactly. For example,
                // 5368709120 is 5 × 1073741824 and shows as 5 GB. 3145728 shows as 3 MB. 1536
                // leaves a remainder of 512 with 1024, so it stays 1536 bytes. A limit of 0 fails
                // every test and shows 0 bytes.
                ulong storageLimit = mUser.StorageLimit;
                if (storageLimit >= 1073741824UL && (storageLimit % 1073741824UL) == 0)
                {
                    this.comboBox_storageLimitUnits.SelectedIndex = 0;
                    storageLimit = storageLimit / 1073741824UL;
                }
                else if (storageLimit >= 1048576UL && (storageLimit % 1048576UL) == 0)
                {
                    this.comboBox_storageLimitUnits.SelectedIndex = 1;
                    storageLimit = storageLimit / 1048576UL;
                }
                else if (storageLimit >= 1024UL && (storageLimit % 1024UL) == 0)
                {
                    this.comboBox_storageLimitUnits.SelectedIndex = 2;
                    storageLimit = storageLimit / 1024UL;
                }
                else
                {
                    this.comboBox_storageLimitUnits.SelectedIndex = 3;
                }

                this.textBox_storageLimit.Text = storageLimit.ToString();

                // Same exact-division scaling as the storage limit. For example, 2048 is shown as
                // 2 KB.
                ulong bandwidthLimit = this.mUser.BandwidthLimit;
                if (bandwidthLimit >= 1073741824UL && (bandwidthLimit % 1073741824UL) == 0)
                {
                    this.comboBox_bandwidthLimitUnits.SelectedIndex = 0;
                    bandwidthLimit = bandwidthLimit / 1073741824UL;
                }
                else if (bandwidthLimit >= 1048576UL && (bandwidthLimit % 1048576UL) == 0)
                {
                    this.comboBox_bandwidthLimitUnits.SelectedIndex = 1;
                    bandwidthLimit = bandwidthLimit / 1048576UL;
                }
                else if (bandwidthLimit >= 1024UL && (bandwidthLimit % 1024UL) == 0)
                {
                    this.comboBox_bandwidthLimitUnits.SelectedIndex = 2;
                    bandwidthLimit = bandwidthLimit / 1024UL;
                }
                else
                {
                    this.comboBox_bandwidthLimitUnits.SelectedIndex = 3;
                }

                this.textBox_bandwidthLimit.Text = bandwidthLimit.ToString();

                // TL_Unknown, the value stored for a zero bandwidth limit, matches none of these
                // branches, so the default month selection stays.
                TimeframeLimit period = this.mUser.BandwidthCycle;
                if (period == TimeframeLimit.TL_Month)
                {
                    this.comboBox_bandwidthLimitPeriod.SelectedIndex = 2;
                }
                else if (period == TimeframeLimit.TL_Week)
                {
                    this.comboBox_bandwidthLimitPeriod.SelectedIndex = 1;
                }
                else if (period == TimeframeLimit.TL_Day)
                {
                    this.comboBox_bandwidthLimitPeriod.SelectedIndex = 0;
                }
                
                this.Text = ProductResources.str_edit_user;
            }
        }
        
        // Tool that verifies the new user can be created.
        private bool verifyNewUserCanBeCreated()
        {
            // Seats are full when UserCount reaches SeatCount. For example, 5 users on 5 seats
            // gives false, and save and all the input controls are disabled while Cancel stays
            // usable.
            bool bEnabled = Utility.Common.OBHMaster.UserCount >= Utility.Common.OBHMaster.SeatCount ? false : true;
            this.button_createOrUpdateUser.Enabled = bEnabled;
            this.button_randomUsername.Enabled = bEnabled;
            this.button_randomAccessId.Enabled = bEnabled;
            this.button_selectStorageFolder.Enabled = bEnabled;
            this.button_browseConfigFolder.Enabled = bEnabled;
            this.checkBox_disableUser.Enabled = bEnabled;
            this.textBox_userDescription.Enabled = bEnabled;
            this.textBox_userName.Enabled = bEnabled;
            this.textBox_accessId.Enabled = bEnabled;
            this.textBox_storageLimit.Enabled = bEnabled;
            this.textBox_bandwidthLimit.Enabled = bEnabled;
            return bEnabled;
        }
        
        /// <summary>
        /// KeyPreview is set on the form, so this handler sees keys while a child control has
        /// focus. Holding all three modifiers with any key reveals the delete button, in either
        /// mode, for the rest of the dialog's life.
        /// </summary>
        private void UserSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Shift && e.Control)
            {
                this.button_deleteUser.Visible = true;
            }
        }

        /// <summary>
        /// Every check runs even after one fails, so a single click can show several error boxes.
        /// Nothing is written to mUser unless all of them pass.
        /// </summary>
        private void button_createOrUpdateUser_Click(object sender, EventArgs e)
        {
            bool bOkToSave = true;
            // Requires at least 3 characters. The random name button always produces at least 4.
            if (this.textBox_userName.Text.Length < 3)
            {
                MessageBoxEx.Show(this, 
                                  ProductResources.str_invalid_username, 
                                  ProductResources.str_error, 
                                  MessageBoxButtons.OK, 
                                  MessageBoxIcon.Hand);
                bOkToSave = false;
            }
            
            // The access id is only checked while its box is enabled, meaning create mode or an
            // unlocked edit.
            if (this.textBox_accessId.Enabled == true && this.textBox_accessId.Text.Length < 3)
            {
                MessageBoxEx.Show(this, 
                                  ProductResources.str_invalid_accessid,
                                  ProductResources.str_error, 
                                  MessageBoxButtons.OK, 
                                  MessageBoxIcon.Hand);
                bOkToSave = false;
            }

            // This reduces to create mode or an enabled access id box. Those are the cases that
            // build a configuration file and so need a target folder.
            if (this.mbCreateNewUser == true || (this.mbCreateNewUser == false && this.textBox_accessId.Enabled == true))
            {
                // Creating a new user or updating access id.
                // Verify if new target folder was selected.
                if (this.textBox_configFolder.Text.Length == 0)
                {
                    MessageBoxEx.Show(this, 
                                      ProductResources.str_invalid_device_configuration_folder, 
                                      ProductResources.str_error, 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Hand);
                    bOkToSave = false; 
                }
            }

            if (bOkToSave == true)
            {
                // Stays empty unless a configuration file is built below.
                string configFileName = "";

                // Storage location.
                this.mUser.StorageFolder = this.textBox_storageFolder.Text;

                // Disabled
                this.mUser.ManuallyPaused = this.checkBox_disableUser.Checked;

                this.mUser.Description = this.textBox_userDescription.Text;

                // Every user saved from this dialog is given the archive type.
                this.mUser.UserType = UserType.UT_Archive;

                // Bandwidth
                ulong ulBandwidthLimit = 0;
                // Empty text, non-digits, a minus sign or a value too large for ulong make Parse
                // throw. The empty catch then leaves the limit at 0.
                try
                {
                    ulBandwidthLimit = System.UInt64.Parse(this.textBox_bandwidthLimit.Text);
                }
                catch
                {
                }

                // A zero or unparsable bandwidth limit clears both the limit and the cycle,
                // whatever period is selected.
                if (ulBandwidthLimit == 0)
                {
                    mUser.BandwidthLimit = 0;
                    mUser.BandwidthCycle = TimeframeLimit.TL_Unknown;
                }
                else
                {
                    // Converts the display value to bytes. Index 3 (bytes) has no case and stays
                    // as entered. For example, 10 with MB gives 10 × 1048576 = 10485760.
                    switch (this.comboBox_bandwidthLimitUnits.SelectedIndex)
                    {
                        case 0:
                            ulBandwidthLimit = ulBandwidthLimit * 1073741824UL;
                            break;
                        case 1:
                            ulBandwidthLimit = ulBandwidthLimit * 1048576UL;
                            break;
                        case 2:
                            ulBandwidthLimit = ulBandwidthLimit * 1024UL;
                            break;
                    }

                    this.mUser.BandwidthLimit = ulBandwidthLimit;
                    // Index to enum: day 0 becomes 1, week 1 becomes 2 and month 2 becomes 3.
                    this.mUser.BandwidthCycle = (VelneVik.TimeframeLimit)(this.comboBox_bandwidthLimitPeriod.SelectedIndex + 1);
                }

                // Storage
                ulong ulStorageLimit = 0;
                try
                {
                    ulStorageLimit = System.UInt64.Parse(this.textBox_storageLimit.Text);
                }
                catch
                {
                }

                // A zero or unparsable storage limit is stored as 0. Other values are scaled by
                // the same unit table as bandwidth.
                if (ulStorageLimit == 0)
                {
                    mUser.StorageLimit = 0;
                }
                else
                {
                    switch (this.comboBox_storageLimitUnits.SelectedIndex)
                    {
                        case 0:
                            ulStorageLimit = ulStorageLimit * 1073741824UL;
                            break;
                        case 1:
                            ulStorageLimit = ulStorageLimit * 1048576UL;
                            break;
                        case 2:
                            ulStorageLimit = ulStorageLimit * 1024UL;
                            break;
                    }

                    mUser.StorageLimit = ulStorageLimit;
                }

                // In edit mode the name box is disabled but still holds the loaded name, so
                // writing it back leaves the name unchanged.
                mUser.FriendlyName = this.textBox_userName.Text;

                // If enabled a new access id needs to be generated.
                if (this.textBox_accessId.Enabled == true)
                {
                    // The remote flag is raised before the file is built, so it reports true even
                    // when the returned file name is empty.
                    this.mbRemoteUserInformationUpdated = true;
                    this.mUser.AccessId = this.textBox_accessId.Text;

                    // The file goes into the chosen target folder. An empty returned name shows no
                    // message, and saving still continues.
                    configFileName = this.mUser.BuildStorageDeviceConfigurationFile(this.textBox_configFolder.Text);
                    if (configFileName.Length > 0)
                    {
                        MessageBoxEx.Show(this, 
                                          string.Format(ProductResources.str_config_file_created, configFileName), 
                                          ProductResources.str_success, 
                                          MessageBoxButtons.OK, 
                                          MessageBoxIcon.Information);
                    }
                }

                // New users are handed to OBHMaster. Existing users persist themselves through
                // SaveSettings.
                if (mbCreateNewUser == true)
                {
                    mCommon.OBHMaster.AddUser(this.mUser);
                }
                else
                {
                    this.mUser.SaveSettings();
                }

                // Callers read this and WasRemoteUserInformationUpdated after the dialog closes
                // to decide what to refresh.
                this.mbUserObjectUpdated = true;
                this.Close();
            }
        }

        /// <summary>
        /// The confirmation defaults to No (Button2). Only Yes removes the user through OBHMaster
        /// and sets both the updated and deleted flags before closing.
        /// </summary>
        private void button_deleteUser_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBoxEx.Show(this, 
                                                    string.Format(ProductResources.str_verify_delete_user, this.mUser.FriendlyName), 
                                                    ProductResources.str_warning, 
                                                    MessageBoxButtons.YesNo, 
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                mCommon.OBHMaster.DeleteUser(this.mUser);

                this.mbUserObjectUpdated = true;
                this.mbUserObjectDeleted = true;
                this.Close();
            }
        }
        
        // Allow editing username and access id.
        private void checkBox_accessId_CheckedChanged(object sender, EventArgs e)
        {
            // The first tick shows a warning. Yes records it, clears the access id and enables
            // editing. No unticks the box, which runs this handler again with Checked false, and
            // nothing changes. After the warning, each toggle simply matches the three controls to
            // the checkbox.
            bool bAllowEdit = false;
            if (this.mbWarnedEditNameorAccessValues == false)
            {
                if (this.checkBox_accessId.Checked == true)
                {
                    DialogResult result = MessageBoxEx.Show(this, 
                                                            ProductResources.str_changing_user_pass_access, 
                                                            ProductResources.str_warning, 
                                                            MessageBoxButtons.YesNo, 
                                                            MessageBoxIcon.Warning,
                                                            MessageBoxDefaultButton.Button2);
                    
                    if (result == DialogResult.Yes)
                    {
                        this.mbWarnedEditNameorAccessValues = true;
                        // Clearing the access id forces a new one to be typed or generated, and
                        // save then requires at least 3 characters.
                        this.textBox_accessId.Text = "";
                        bAllowEdit = true;
                    }
                    else
                    {
                        this.checkBox_accessId.Checked = false;
                    }
                }
            }
            else
            {
                bAllowEdit = true;
            }

            if (bAllowEdit == true)
            {
                // Unticking again disables the access id box, so save neither checks nor writes
                // the access id and builds no configuration file.
                this.textBox_accessId.Enabled = this.checkBox_accessId.Checked;
                this.button_randomAccessId.Enabled = this.checkBox_accessId.Checked;
                this.button_browseConfigFolder.Enabled = this.checkBox_accessId.Checked;
            }
        }

        private void button_randomUsername_Click(object sender, EventArgs e)
        {
            Random rand = new Random();
            // Random.Next excludes its upper bound, so the number is 1000 to 9998 and always four
            // digits.
            this.textBox_userName.Text = string.Format("{0}{1}", ProductResources.str_user, rand.Next(1000, 9999));
        }

        private void button_randomAccessId_Click(object sender, EventArgs e)
        {
            byte[] randomBytes = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // The random value is mapped into 10000 to 99998, always five digits. For example,
            // 100000 % 89999 = 10001, which gives 20001.
            uint randomValue = BitConverter.ToUInt32(randomBytes, 0);
           this.textBox_accessId.Text = string.Format("{0}", 10000 + (randomValue % 89999));
        }

        private void button_browseConfigFolder_Click(object sender, EventArgs e)
        {
            // Cancelling the folder browser leaves the current target folder unchanged.
            using (FolderBrowserDialog Dlg = new FolderBrowserDialog())
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    this.textBox_configFolder.Text = Dlg.SelectedPath;
                }
        }

        // Close the dialog.
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void textBox_accessId_KeyDown(object sender, KeyEventArgs e)
        {
            // Only 0-9 allowed.
            System.Char ch = (Char)e.KeyCode;
            // Editing and navigation keys pass unchanged before any filtering.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Back:
                case System.Windows.Forms.Keys.Delete:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.PageUp:
                case System.Windows.Forms.Keys.PageDown:
                    e.SuppressKeyPress = false;
                    return;
            }

            // A paste made only of digits goes ahead normally. Otherwise the normal paste is
            // suppressed and the digits are spliced in over the selection, with the caret placed
            // after them. For example, text 12 with the caret at 2 and clipboard 3a4 becomes 1234
            // with the caret at 4.
            if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                string pasteText = Clipboard.GetText();
                string cleanText = "";

                // Only allow numbers.
                for (int i = 0; i < pasteText.Length; i++)
                {
                    if (Char.IsDigit(pasteText[i]) == true)
                    {
                        cleanText = cleanText + pasteText[i].ToString();
                    }
                }

                if (cleanText != pasteText)
                {
                    // Invalid character found.
                    e.SuppressKeyPress = true;

                    System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
                    int prevStartPos = tb.SelectionStart;
                    string text = tb.Text;
                    text = text.Remove(tb.SelectionStart, tb.SelectionLength);
                    text = text.Insert(tb.SelectionStart, cleanText);
                    tb.Text = text;
                    tb.SelectionStart = prevStartPos + cleanText.Length;
                }
                else
                {
                    e.SuppressKeyPress = false;
                }

                return;
            }

            // Check digits 0-9.
            bool bIsNumBlockKey = false;
            // These are allowed whatever modifiers are held.
            if ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
            {
                bIsNumBlockKey = true;
            }

            // Top-row digit keys have key codes that cast to '0' to '9'. They pass only with no
            // modifier, since Shift would type a symbol. Letters and other keys, Ctrl shortcuts
            // included, are suppressed.
            if (bIsNumBlockKey == false)
            {
                // Not numeric block key, allow any digit 0-9.
                if (Char.IsDigit(ch) == false || (Char.IsDigit(ch) == true && e.Modifiers != 0))
                {
                    e.SuppressKeyPress = true;
                    return;
                }
            }
        }

        private void textBox_userName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only letters and digits allowed.
            System.Char ch = (Char)e.KeyCode;
            // Editing and navigation keys pass unchanged before any filtering.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Back:
                case System.Windows.Forms.Keys.Delete:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.PageUp:
                case System.Windows.Forms.Keys.PageDown:
                    e.SuppressKeyPress = false;
                    return;
            }

            // Pasting keeps letters only, although typing also accepts digits. For example,
            // clipboard ab-1c inserts abc over the selection. Char.IsLetter also accepts letters
            // outside A to Z.
            if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                string pasteText = Clipboard.GetText();
                string cleanText = "";

                // Only allow letters.
                for (int i = 0; i < pasteText.Length; i++)
                {
                    if (Char.IsLetter(pasteText[i]) == true)
                    {
                        cleanText = cleanText + pasteText[i].ToString();
                    }
                }

                if (cleanText != pasteText)
                {
                    // Invalid character found.
                    e.SuppressKeyPress = true;

                    System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
                    int prevStartPos = tb.SelectionStart;
                    string text = tb.Text;
                    text = text.Remove(tb.SelectionStart, tb.SelectionLength);
                    text = text.Insert(tb.SelectionStart, cleanText);
                    tb.Text = text;
                    tb.SelectionStart = prevStartPos + cleanText.Length;
                }
                else
                {
                    e.SuppressKeyPress = false;
                }

                return;
            }

            // Letter key codes A to Z cast to 'A' to 'Z', so any letter key passes. Case comes
            // from the key press itself, not from this check. Punctuation key codes cast to
            // Latin-1 letters or fraction signs, and the number pad's to lower-case letters, so
            // only the ranges of letter and digit keys are let through.
            if ((ch < 'A' || ch > 'Z') && (ch < '0' || ch > '9') && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
            {
                e.SuppressKeyPress = true;
            }

            // A top-row digit key with any modifier is blocked, since Shift would turn it into a
            // symbol. Letter keys keep their modifiers. Number pad key codes cast to non-digit
            // characters, so this check never blocks them.
            if (Char.IsNumber(ch) == true && e.Modifiers != 0)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void button_selectStorageFolder_Click(object sender, EventArgs e)
        {
            // Only reachable in create mode with a free seat, because edit mode disables this
            // button at Load. Cancelling leaves the folder unchanged.
            using (FolderBrowserDialog Dlg = new FolderBrowserDialog())
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    this.textBox_storageFolder.Text = Dlg.SelectedPath;
                }
        }
    }
}
