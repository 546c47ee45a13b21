namespace DraleFen {
	partial class EditSyncGroupDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.label_groupId = new System.Windows.Forms.Label();
            this.textBox_groupId = new System.Windows.Forms.TextBox();
            this.textBox_groupName = new System.Windows.Forms.TextBox();
            this.label_groupName = new System.Windows.Forms.Label();
            this.label_storageLimit = new System.Windows.Forms.Label();
            this.textBox_storageLimit = new System.Windows.Forms.TextBox();
            this.comboBox_storageLimitUnits = new System.Windows.Forms.ComboBox();
            this.comboBox_bandwidthLimitPeriod = new System.Windows.Forms.ComboBox();
            this.label_bandwidthLimitPer = new System.Windows.Forms.Label();
            this.comboBox_bandwidthLimitUnits = new System.Windows.Forms.ComboBox();
            this.textBox_bandwidthLimit = new System.Windows.Forms.TextBox();
            this.label_bandwidthLimit = new System.Windows.Forms.Label();
            this.button_deleteGroup = new System.Windows.Forms.Button();
            this.groupBox_groupAccountInfo = new System.Windows.Forms.GroupBox();
            this.groupBox_groupLimits = new System.Windows.Forms.GroupBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_groupUserList = new System.Windows.Forms.GroupBox();
            this.button_editUser = new System.Windows.Forms.Button();
            this.button_deleteUser = new System.Windows.Forms.Button();
            this.button_addSyncUser = new System.Windows.Forms.Button();
            this.listView_syncUsers = new System.Windows.Forms.ListView();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_description = new System.Windows.Forms.ColumnHeader();
            this.groupBox_groupAccountInfo.SuspendLayout();
            this.groupBox_groupLimits.SuspendLayout();
            this.groupBox_groupUserList.SuspendLayout();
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
            this.textBox_groupName.Size = new System.Drawing.Size(314, 20);
            this.textBox_groupName.TabIndex = 3;
            this.textBox_groupName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_groupName_KeyDown);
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
            // button_deleteGroup
            // 
            this.button_deleteGroup.Location = new System.Drawing.Point(12, 409);
            this.button_deleteGroup.Name = "button_deleteGroup";
            this.button_deleteGroup.Size = new System.Drawing.Size(92, 23);
            this.button_deleteGroup.TabIndex = 3;
            this.button_deleteGroup.Text = "Delete group";
            this.button_deleteGroup.UseVisualStyleBackColor = true;
            this.button_deleteGroup.Click += new System.EventHandler(this.button_deleteGroup_Click);
            // 
            // groupBox_groupAccountInfo
            // 
            this.groupBox_groupAccountInfo.Controls.Add(this.label_groupId);
            this.groupBox_groupAccountInfo.Controls.Add(this.textBox_groupId);
            this.groupBox_groupAccountInfo.Controls.Add(this.label_groupName);
            this.groupBox_groupAccountInfo.Controls.Add(this.textBox_groupName);
            this.groupBox_groupAccountInfo.Location = new System.Drawing.Point(12, 13);
            this.groupBox_groupAccountInfo.Name = "groupBox_groupAccountInfo";
            this.groupBox_groupAccountInfo.Size = new System.Drawing.Size(447, 88);
            this.groupBox_groupAccountInfo.TabIndex = 0;
            this.groupBox_groupAccountInfo.TabStop = false;
            this.groupBox_groupAccountInfo.Text = "Group identification ";
            // 
            // groupBox_groupLimits
            // 
            this.groupBox_groupLimits.Controls.Add(this.label_storageLimit);
            this.groupBox_groupLimits.Controls.Add(this.textBox_storageLimit);
            this.groupBox_groupLimits.Controls.Add(this.comboBox_storageLimitUnits);
            this.groupBox_groupLimits.Controls.Add(this.label_bandwidthLimit);
            this.groupBox_groupLimits.Controls.Add(this.textBox_bandwidthLimit);
            this.groupBox_groupLimits.Controls.Add(this.comboBox_bandwidthLimitPeriod);
            this.groupBox_groupLimits.Controls.Add(this.comboBox_bandwidthLimitUnits);
            this.groupBox_groupLimits.Controls.Add(this.label_bandwidthLimitPer);
            this.groupBox_groupLimits.Location = new System.Drawing.Point(12, 107);
            this.groupBox_groupLimits.Name = "groupBox_groupLimits";
            this.groupBox_groupLimits.Size = new System.Drawing.Size(447, 94);
            this.groupBox_groupLimits.TabIndex = 1;
            this.groupBox_groupLimits.TabStop = false;
            this.groupBox_groupLimits.Text = "Limits";
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(367, 409);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(92, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Exit";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // groupBox_groupUserList
            // 
            this.groupBox_groupUserList.Controls.Add(this.button_editUser);
            this.groupBox_groupUserList.Controls.Add(this.button_deleteUser);
            this.groupBox_groupUserList.Controls.Add(this.button_addSyncUser);
            this.groupBox_groupUserList.Controls.Add(this.listView_syncUsers);
            this.groupBox_groupUserList.Location = new System.Drawing.Point(12, 207);
            this.groupBox_groupUserList.Name = "groupBox_groupUserList";
            this.groupBox_groupUserList.Size = new System.Drawing.Size(447, 196);
            this.groupBox_groupUserList.TabIndex = 2;
            this.groupBox_groupUserList.TabStop = false;
            this.groupBox_groupUserList.Text = "Users";
            // 
            // button_editUser
            // 
            this.button_editUser.Location = new System.Drawing.Point(282, 164);
            this.button_editUser.Name = "button_editUser";
            this.button_editUser.Size = new System.Drawing.Size(75, 23);
            this.button_editUser.TabIndex = 2;
            this.button_editUser.Text = "Edit user";
            this.button_editUser.UseVisualStyleBackColor = true;
            this.button_editUser.Click += new System.EventHandler(this.button_editUser_Click);
            // 
            // button_deleteUser
            // 
            this.button_deleteUser.Location = new System.Drawing.Point(6, 164);
            this.button_deleteUser.Name = "button_deleteUser";
            this.button_deleteUser.Size = new System.Drawing.Size(75, 23);
            this.button_deleteUser.TabIndex = 1;
            this.button_deleteUser.Text = "Delete user";
            this.button_deleteUser.UseVisualStyleBackColor = true;
            this.button_deleteUser.Click += new System.EventHandler(this.button_deleteUser_Click);
            // 
            // button_addSyncUser
            // 
            this.button_addSyncUser.Location = new System.Drawing.Point(363, 164);
            this.button_addSyncUser.Name = "button_addSyncUser";
            this.button_addSyncUser.Size = new System.Drawing.Size(75, 23);
            this.button_addSyncUser.TabIndex = 3;
            this.button_addSyncUser.Text = "Add user";
            this.button_addSyncUser.UseVisualStyleBackColor = true;
            this.button_addSyncUser.Click += new System.EventHandler(this.button_addSyncUser_Click);
            // 
            // listView_syncUsers
            // 
            this.listView_syncUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_name,
            this.columnHeader_description});
            this.listView_syncUsers.FullRowSelect = true;
            this.listView_syncUsers.Location = new System.Drawing.Point(6, 19);
            this.listView_syncUsers.Name = "listView_syncUsers";
            this.listView_syncUsers.Size = new System.Drawing.Size(432, 139);
            this.listView_syncUsers.TabIndex = 0;
            this.listView_syncUsers.UseCompatibleStateImageBehavior = false;
            this.listView_syncUsers.View = System.Windows.Forms.View.Details;
            this.listView_syncUsers.SelectedIndexChanged += new System.EventHandler(this.listView_syncUsers_SelectedIndexChanged);
            this.listView_syncUsers.DoubleClick += new System.EventHandler(this.listView_syncUsers_DoubleClick);
            // 
            // columnHeader_name
            // 
            this.columnHeader_name.Text = "Name";
            this.columnHeader_name.Width = 135;
            // 
            // columnHeader_description
            // 
            this.columnHeader_description.Text = "Description";
            this.columnHeader_description.Width = 291;
            // 
            // EditSyncGroupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 444);
            this.Controls.Add(this.groupBox_groupUserList);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.groupBox_groupLimits);
            this.Controls.Add(this.groupBox_groupAccountInfo);
            this.Controls.Add(this.button_deleteGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSyncGroupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit sync group settings";
            this.Load += new System.EventHandler(this.EditSyncGroupDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditSyncGroupDialog_KeyDown);
            this.groupBox_groupAccountInfo.ResumeLayout(false);
            this.groupBox_groupAccountInfo.PerformLayout();
            this.groupBox_groupLimits.ResumeLayout(false);
            this.groupBox_groupLimits.PerformLayout();
            this.groupBox_groupUserList.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label_groupId;
		private System.Windows.Forms.TextBox textBox_groupId;
		private System.Windows.Forms.TextBox textBox_groupName;
		private System.Windows.Forms.Label label_groupName;
		private System.Windows.Forms.Label label_storageLimit;
		private System.Windows.Forms.TextBox textBox_storageLimit;
		private System.Windows.Forms.ComboBox comboBox_storageLimitUnits;
        private System.Windows.Forms.ComboBox comboBox_bandwidthLimitPeriod;
        private System.Windows.Forms.Label label_bandwidthLimitPer;
        private System.Windows.Forms.ComboBox comboBox_bandwidthLimitUnits;
        private System.Windows.Forms.TextBox textBox_bandwidthLimit;
        private System.Windows.Forms.Label label_bandwidthLimit;
        private System.Windows.Forms.Button button_deleteGroup;
        private System.Windows.Forms.GroupBox groupBox_groupAccountInfo;
		private System.Windows.Forms.GroupBox groupBox_groupLimits;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.GroupBox groupBox_groupUserList;
		private System.Windows.Forms.Button button_deleteUser;
		private System.Windows.Forms.Button button_addSyncUser;
		private System.Windows.Forms.ListView listView_syncUsers;
		private System.Windows.Forms.ColumnHeader columnHeader_name;
		private System.Windows.Forms.ColumnHeader columnHeader_description;
		private System.Windows.Forms.Button button_editUser;
	}
}
