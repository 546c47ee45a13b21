namespace DraleFen
{
    partial class CreateSyncGroupDialog
    {
        /// <summary>
        /// Required designer variable.
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.label_groupId = new System.Windows.Forms.Label();
            this.textBox_groupId = new System.Windows.Forms.TextBox();
            this.textBox_groupName = new System.Windows.Forms.TextBox();
            this.label_groupName = new System.Windows.Forms.Label();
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
            this.button_createGroup = new System.Windows.Forms.Button();
            this.groupBox_groupAccountInfo = new System.Windows.Forms.GroupBox();
            this.button_randomGroupname = new System.Windows.Forms.Button();
            this.groupBox_userLimits = new System.Windows.Forms.GroupBox();
            this.groupBox_userAccess = new System.Windows.Forms.GroupBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_groupAccountInfo.SuspendLayout();
            this.groupBox_userLimits.SuspendLayout();
            this.groupBox_userAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_groupId
            // 
            this.label_groupId.AutoSize = true;
            this.label_groupId.Location = new System.Drawing.Point(19, 32);
            this.label_groupId.Name = "label_groupId";
            this.label_groupId.Size = new System.Drawing.Size(48, 13);
            this.label_groupId.TabIndex = 0;
            this.label_groupId.Text = "Group Id";
            // 
            // textBox_groupId
            // 
            this.textBox_groupId.Location = new System.Drawing.Point(121, 29);
            this.textBox_groupId.Name = "textBox_groupId";
            this.textBox_groupId.ReadOnly = true;
            this.textBox_groupId.Size = new System.Drawing.Size(314, 20);
            this.textBox_groupId.TabIndex = 1;
            // 
            // textBox_groupName
            // 
            this.textBox_groupName.Location = new System.Drawing.Point(121, 55);
            this.textBox_groupName.Name = "textBox_groupName";
            this.textBox_groupName.Size = new System.Drawing.Size(215, 20);
            this.textBox_groupName.TabIndex = 3;
            // 
            // label_groupName
            // 
            this.label_groupName.AutoSize = true;
            this.label_groupName.Location = new System.Drawing.Point(19, 58);
            this.label_groupName.Name = "label_groupName";
            this.label_groupName.Size = new System.Drawing.Size(65, 13);
            this.label_groupName.TabIndex = 2;
            this.label_groupName.Text = "Group name";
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
            // button_createGroup
            // 
            this.button_createGroup.Location = new System.Drawing.Point(302, 311);
            this.button_createGroup.Name = "button_createGroup";
            this.button_createGroup.Size = new System.Drawing.Size(75, 23);
            this.button_createGroup.TabIndex = 3;
            this.button_createGroup.Text = "Create";
            this.button_createGroup.UseVisualStyleBackColor = true;
            this.button_createGroup.Click += new System.EventHandler(this.button_createGroup_Click);
            // 
            // groupBox_groupAccountInfo
            // 
            this.groupBox_groupAccountInfo.Controls.Add(this.button_randomGroupname);
            this.groupBox_groupAccountInfo.Controls.Add(this.label_groupId);
            this.groupBox_groupAccountInfo.Controls.Add(this.textBox_groupId);
            this.groupBox_groupAccountInfo.Controls.Add(this.label_groupName);
            this.groupBox_groupAccountInfo.Controls.Add(this.textBox_groupName);
            this.groupBox_groupAccountInfo.Location = new System.Drawing.Point(13, 13);
            this.groupBox_groupAccountInfo.Name = "groupBox_groupAccountInfo";
            this.groupBox_groupAccountInfo.Size = new System.Drawing.Size(446, 92);
            this.groupBox_groupAccountInfo.TabIndex = 0;
            this.groupBox_groupAccountInfo.TabStop = false;
            this.groupBox_groupAccountInfo.Text = "Group identification";
            // 
            // button_randomGroupname
            // 
            this.button_randomGroupname.Location = new System.Drawing.Point(342, 53);
            this.button_randomGroupname.Name = "button_randomGroupname";
            this.button_randomGroupname.Size = new System.Drawing.Size(93, 23);
            this.button_randomGroupname.TabIndex = 4;
            this.button_randomGroupname.Text = "Random Name";
            this.button_randomGroupname.UseVisualStyleBackColor = true;
            this.button_randomGroupname.Click += new System.EventHandler(this.button_randomGroupname_Click);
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
            this.groupBox_userLimits.Location = new System.Drawing.Point(12, 111);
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
            this.groupBox_userAccess.Location = new System.Drawing.Point(12, 211);
            this.groupBox_userAccess.Name = "groupBox_userAccess";
            this.groupBox_userAccess.Size = new System.Drawing.Size(446, 94);
            this.groupBox_userAccess.TabIndex = 2;
            this.groupBox_userAccess.TabStop = false;
            this.groupBox_userAccess.Text = "Access";
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(383, 311);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // CreateSyncGroupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 345);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.groupBox_userAccess);
            this.Controls.Add(this.groupBox_userLimits);
            this.Controls.Add(this.groupBox_groupAccountInfo);
            this.Controls.Add(this.button_createGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSyncGroupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create sync group";
            this.Load += new System.EventHandler(this.CreateSyncGroupDialog_Load);
            this.groupBox_groupAccountInfo.ResumeLayout(false);
            this.groupBox_groupAccountInfo.PerformLayout();
            this.groupBox_userLimits.ResumeLayout(false);
            this.groupBox_userLimits.PerformLayout();
            this.groupBox_userAccess.ResumeLayout(false);
            this.groupBox_userAccess.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_groupId;
        private System.Windows.Forms.TextBox textBox_groupId;
        private System.Windows.Forms.TextBox textBox_groupName;
        private System.Windows.Forms.Label label_groupName;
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
        private System.Windows.Forms.Button button_createGroup;
        private System.Windows.Forms.GroupBox groupBox_groupAccountInfo;
        private System.Windows.Forms.GroupBox groupBox_userLimits;
        private System.Windows.Forms.GroupBox groupBox_userAccess;
        private System.Windows.Forms.Button button_randomGroupname;
        private System.Windows.Forms.Button button_cancel;
    }
}
