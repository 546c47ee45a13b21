/*
 * Shows a status screen for a web service setup, read from the UpdateWebServiceDialog handed to
 * the constructor, and reports the user's choice back through forceExit. On Load it copies the IIS
 * state, the installed and latest versions, the automation state, the site name and the target
 * folder into read-only boxes. Empty strings are replaced by resource strings. Both buttons close
 * the form, and the caller reads forceExit afterwards: true for Exit, false for Auto configure.
 */
using System;
using System.Windows.Forms;

namespace DraleFen
{
	// --------------------------------------------------------------------------------------------
	public class NotifyWebServiceStateDialog : System.Windows.Forms.Form
	{
		// helpers
		private bool mbForceExit;
		/// <summary>
		/// Source of every value shown. It is read only in the Load handler, so its properties must
		/// be filled before the form is displayed.
		/// </summary>
		private UpdateWebServiceDialog mUpdateWebServiceDialog;

		// construction
		public NotifyWebServiceStateDialog(UpdateWebServiceDialog updateHostDlg)
		{
			// Stored before InitializeComponent. If it is null, the Load handler throws on its
			// first property access.
			mUpdateWebServiceDialog = updateHostDlg;
	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

		// properties
		public bool forceExit
		{
			// Meaningful only once the form has closed. It stays false if the form is closed
			// through the title bar rather than a button.
			get { return mbForceExit; }
		}

		// event handlers
		private void NotifyWebServiceStateDialog_Load(object sender, System.EventArgs e) {
			// show IIS service state
			if (mUpdateWebServiceDialog.isIisInstalled) {
				textBox_iisInstalled.Text = Resources.ProductResources.str_ok;
				pictureBox_iisInstalled.Image = Resources.ProductResources.greencheck;
			} else {
				textBox_iisInstalled.Text = "Not running";
				pictureBox_iisInstalled.Image = Resources.ProductResources.redex;
				// Nothing in this form re-enables the button, so either failing check here or
				// below leaves Exit as the only button.
				button_autoConfigure.Enabled = false;
			}

			// shows installed version of OBHost
			string installed = mUpdateWebServiceDialog.installedVersion;
			// A null version would throw on Length; only the empty string falls back, so "" shows
			// str_none while "1.2" is shown unchanged.
			if (installed.Length == 0) {
				installed = Resources.ProductResources.str_none;
			}
			textBox_installedOBHVersion.Text = installed;

			// shows latest available version of OBHost
			// The latest version is shown as given, with no fallback when it is empty.
			textBox_latestOBHVersion.Text = mUpdateWebServiceDialog.currentVersion;

			// show automation components state
			if (mUpdateWebServiceDialog.isAutomationAllowed) {
				textBox_automationComponents.Text = Resources.ProductResources.str_ok;
				pictureBox_automationComponents.Image = Resources.ProductResources.greencheck;
			} else {
				textBox_automationComponents.Text = "Not installed";
				pictureBox_automationComponents.Image = Resources.ProductResources.redex;
				button_autoConfigure.Enabled = false;
			}

			// show IIS site info
			string name = mUpdateWebServiceDialog.currentDefaultSiteName;
			// Name and folder both fall back to str_unknown when empty.
			if (name.Length == 0) {
				name = Resources.ProductResources.str_unknown;
			}
			textBox_websiteName.Text = name;

			string folder = mUpdateWebServiceDialog.currentDefaultPath;
			if (folder.Length == 0) {
				folder = Resources.ProductResources.str_unknown;
			}
			textBox_targetFolder.Text = folder;
		}

		private void button_exit_Click(object sender, System.EventArgs e) {
			// Set before Close so the flag is already in place when the caller regains control.
			mbForceExit = true;
			Close();
		}

		private void button_autoConfigure_Click(object sender, System.EventArgs e) {
			// Written explicitly rather than relying on the default, so the result is false even
			// if Exit had set it earlier.
			mbForceExit = false;
			Close();
		}

		// --------------------------------------------------------------------------------------------
		// Visual studio generated code below


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyWebServiceStateDialog));
			this.textBox_info = new System.Windows.Forms.TextBox();
			this.button_autoConfigure = new System.Windows.Forms.Button();
			this.button_exit = new System.Windows.Forms.Button();
			this.label_iisInstalled = new System.Windows.Forms.Label();
			this.textBox_iisInstalled = new System.Windows.Forms.TextBox();
			this.pictureBox_iisInstalled = new System.Windows.Forms.PictureBox();
			this.pictureBox_configure = new System.Windows.Forms.PictureBox();
			this.pictureBox_installedOBHVersion = new System.Windows.Forms.PictureBox();
			this.textBox_installedOBHVersion = new System.Windows.Forms.TextBox();
			this.label_installdOBHVersion = new System.Windows.Forms.Label();
			this.pictureBox_latestOBHVersion = new System.Windows.Forms.PictureBox();
			this.textBox_latestOBHVersion = new System.Windows.Forms.TextBox();
			this.label_latestOBHVersion = new System.Windows.Forms.Label();
			this.pictureBox_automationComponents = new System.Windows.Forms.PictureBox();
			this.textBox_automationComponents = new System.Windows.Forms.TextBox();
			this.label_automationComponents = new System.Windows.Forms.Label();
			this.label_websiteName = new System.Windows.Forms.Label();
			this.textBox_websiteName = new System.Windows.Forms.TextBox();
			this.textBox_targetFolder = new System.Windows.Forms.TextBox();
			this.label_targetFolder = new System.Windows.Forms.Label();
			this.groupBox_sep = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_iisInstalled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_configure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_installedOBHVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_latestOBHVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_automationComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox_info
			// 
			this.textBox_info.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_info.Location = new System.Drawing.Point(158, 12);
			this.textBox_info.Multiline = true;
			this.textBox_info.Name = "textBox_info";
			this.textBox_info.ReadOnly = true;
			this.textBox_info.Size = new System.Drawing.Size(338, 92);
			this.textBox_info.TabIndex = 0;
			this.textBox_info.TabStop = false;
			this.textBox_info.Text = resources.GetString("textBox_info.Text");
			// 
			// button_autoConfigure
			// 
			this.button_autoConfigure.Location = new System.Drawing.Point(391, 319);
			this.button_autoConfigure.Name = "button_autoConfigure";
			this.button_autoConfigure.Size = new System.Drawing.Size(105, 23);
			this.button_autoConfigure.TabIndex = 15;
			this.button_autoConfigure.Text = "Auto configure";
			this.button_autoConfigure.UseVisualStyleBackColor = true;
			this.button_autoConfigure.Click += new System.EventHandler(this.button_autoConfigure_Click);
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(280, 319);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(105, 23);
			this.button_exit.TabIndex = 14;
			this.button_exit.Text = "Exit";
			this.button_exit.UseVisualStyleBackColor = true;
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// label_iisInstalled
			// 
			this.label_iisInstalled.AutoSize = true;
			this.label_iisInstalled.Location = new System.Drawing.Point(155, 110);
			this.label_iisInstalled.Name = "label_iisInstalled";
			this.label_iisInstalled.Size = new System.Drawing.Size(92, 13);
			this.label_iisInstalled.TabIndex = 1;
			this.label_iisInstalled.Text = "IIS service active:";
			// 
			// textBox_iisInstalled
			// 
			this.textBox_iisInstalled.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_iisInstalled.Location = new System.Drawing.Point(317, 110);
			this.textBox_iisInstalled.Name = "textBox_iisInstalled";
			this.textBox_iisInstalled.ReadOnly = true;
			this.textBox_iisInstalled.Size = new System.Drawing.Size(178, 13);
			this.textBox_iisInstalled.TabIndex = 2;
			this.textBox_iisInstalled.TabStop = false;
			this.textBox_iisInstalled.Text = "Okay";
			// 
			// pictureBox_iisInstalled
			// 
			this.pictureBox_iisInstalled.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_iisInstalled.Image")));
			this.pictureBox_iisInstalled.InitialImage = null;
			this.pictureBox_iisInstalled.Location = new System.Drawing.Point(285, 107);
			this.pictureBox_iisInstalled.Name = "pictureBox_iisInstalled";
			this.pictureBox_iisInstalled.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_iisInstalled.TabIndex = 7;
			this.pictureBox_iisInstalled.TabStop = false;
			// 
			// pictureBox_configure
			// 
			this.pictureBox_configure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox_configure.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_configure.Image")));
			this.pictureBox_configure.InitialImage = null;
			this.pictureBox_configure.Location = new System.Drawing.Point(12, 12);
			this.pictureBox_configure.Name = "pictureBox_configure";
			this.pictureBox_configure.Size = new System.Drawing.Size(128, 300);
			this.pictureBox_configure.TabIndex = 8;
			this.pictureBox_configure.TabStop = false;
			// 
			// pictureBox_installedOBHVersion
			// 
			this.pictureBox_installedOBHVersion.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_installedOBHVersion.Image")));
			this.pictureBox_installedOBHVersion.InitialImage = null;
			this.pictureBox_installedOBHVersion.Location = new System.Drawing.Point(285, 132);
			this.pictureBox_installedOBHVersion.Name = "pictureBox_installedOBHVersion";
			this.pictureBox_installedOBHVersion.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_installedOBHVersion.TabIndex = 11;
			this.pictureBox_installedOBHVersion.TabStop = false;
			// 
			// textBox_installedOBHVersion
			// 
			this.textBox_installedOBHVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_installedOBHVersion.Location = new System.Drawing.Point(317, 135);
			this.textBox_installedOBHVersion.Name = "textBox_installedOBHVersion";
			this.textBox_installedOBHVersion.ReadOnly = true;
			this.textBox_installedOBHVersion.Size = new System.Drawing.Size(178, 13);
			this.textBox_installedOBHVersion.TabIndex = 4;
			this.textBox_installedOBHVersion.TabStop = false;
			this.textBox_installedOBHVersion.Text = "0.00";
			// 
			// label_installdOBHVersion
			// 
			this.label_installdOBHVersion.AutoSize = true;
			this.label_installdOBHVersion.Location = new System.Drawing.Point(155, 135);
			this.label_installdOBHVersion.Name = "label_installdOBHVersion";
			this.label_installdOBHVersion.Size = new System.Drawing.Size(86, 13);
			this.label_installdOBHVersion.TabIndex = 3;
			this.label_installdOBHVersion.Text = "Installed version:";
			// 
			// pictureBox_latestOBHVersion
			// 
			this.pictureBox_latestOBHVersion.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_latestOBHVersion.Image")));
			this.pictureBox_latestOBHVersion.InitialImage = null;
			this.pictureBox_latestOBHVersion.Location = new System.Drawing.Point(285, 157);
			this.pictureBox_latestOBHVersion.Name = "pictureBox_latestOBHVersion";
			this.pictureBox_latestOBHVersion.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_latestOBHVersion.TabIndex = 14;
			this.pictureBox_latestOBHVersion.TabStop = false;
			// 
			// textBox_latestOBHVersion
			// 
			this.textBox_latestOBHVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_latestOBHVersion.Location = new System.Drawing.Point(317, 160);
			this.textBox_latestOBHVersion.Name = "textBox_latestOBHVersion";
			this.textBox_latestOBHVersion.ReadOnly = true;
			this.textBox_latestOBHVersion.Size = new System.Drawing.Size(178, 13);
			this.textBox_latestOBHVersion.TabIndex = 6;
			this.textBox_latestOBHVersion.TabStop = false;
			this.textBox_latestOBHVersion.Text = "0.00";
			// 
			// label_latestOBHVersion
			// 
			this.label_latestOBHVersion.AutoSize = true;
			this.label_latestOBHVersion.Location = new System.Drawing.Point(155, 160);
			this.label_latestOBHVersion.Name = "label_latestOBHVersion";
			this.label_latestOBHVersion.Size = new System.Drawing.Size(76, 13);
			this.label_latestOBHVersion.TabIndex = 5;
			this.label_latestOBHVersion.Text = "Latest version:";
			// 
			// pictureBox_automationComponents
			// 
			this.pictureBox_automationComponents.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_automationComponents.Image")));
			this.pictureBox_automationComponents.InitialImage = null;
			this.pictureBox_automationComponents.Location = new System.Drawing.Point(285, 182);
			this.pictureBox_automationComponents.Name = "pictureBox_automationComponents";
			this.pictureBox_automationComponents.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_automationComponents.TabIndex = 17;
			this.pictureBox_automationComponents.TabStop = false;
			// 
			// textBox_automationComponents
			// 
			this.textBox_automationComponents.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_automationComponents.Location = new System.Drawing.Point(317, 185);
			this.textBox_automationComponents.Name = "textBox_automationComponents";
			this.textBox_automationComponents.ReadOnly = true;
			this.textBox_automationComponents.Size = new System.Drawing.Size(178, 13);
			this.textBox_automationComponents.TabIndex = 8;
			this.textBox_automationComponents.TabStop = false;
			this.textBox_automationComponents.Text = "Okay";
			// 
			// label_automationComponents
			// 
			this.label_automationComponents.AutoSize = true;
			this.label_automationComponents.Location = new System.Drawing.Point(155, 185);
			this.label_automationComponents.Name = "label_automationComponents";
			this.label_automationComponents.Size = new System.Drawing.Size(124, 13);
			this.label_automationComponents.TabIndex = 7;
			this.label_automationComponents.Text = "Automation components:";
			// 
			// label_websiteName
			// 
			this.label_websiteName.AutoSize = true;
			this.label_websiteName.Location = new System.Drawing.Point(155, 234);
			this.label_websiteName.Name = "label_websiteName";
			this.label_websiteName.Size = new System.Drawing.Size(78, 13);
			this.label_websiteName.TabIndex = 9;
			this.label_websiteName.Text = "Website name:";
			// 
			// textBox_websiteName
			// 
			this.textBox_websiteName.Location = new System.Drawing.Point(285, 234);
			this.textBox_websiteName.Name = "textBox_websiteName";
			this.textBox_websiteName.ReadOnly = true;
			this.textBox_websiteName.Size = new System.Drawing.Size(211, 20);
			this.textBox_websiteName.TabIndex = 10;
			this.textBox_websiteName.TabStop = false;
			this.textBox_websiteName.Text = "site name";
			// 
			// textBox_targetFolder
			// 
			this.textBox_targetFolder.Location = new System.Drawing.Point(285, 259);
			this.textBox_targetFolder.Name = "textBox_targetFolder";
			this.textBox_targetFolder.ReadOnly = true;
			this.textBox_targetFolder.Size = new System.Drawing.Size(211, 20);
			this.textBox_targetFolder.TabIndex = 12;
			this.textBox_targetFolder.TabStop = false;
			this.textBox_targetFolder.Text = "folder name";
			// 
			// label_targetFolder
			// 
			this.label_targetFolder.AutoSize = true;
			this.label_targetFolder.Location = new System.Drawing.Point(155, 259);
			this.label_targetFolder.Name = "label_targetFolder";
			this.label_targetFolder.Size = new System.Drawing.Size(70, 13);
			this.label_targetFolder.TabIndex = 11;
			this.label_targetFolder.Text = "Target folder:";
			// 
			// groupBox_sep
			// 
			this.groupBox_sep.Location = new System.Drawing.Point(158, 303);
			this.groupBox_sep.Name = "groupBox_sep";
			this.groupBox_sep.Size = new System.Drawing.Size(338, 2);
			this.groupBox_sep.TabIndex = 13;
			this.groupBox_sep.TabStop = false;
			// 
			// NotifyWebServiceStateDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(507, 352);
			this.Controls.Add(this.groupBox_sep);
			this.Controls.Add(this.textBox_targetFolder);
			this.Controls.Add(this.label_targetFolder);
			this.Controls.Add(this.textBox_websiteName);
			this.Controls.Add(this.label_websiteName);
			this.Controls.Add(this.pictureBox_automationComponents);
			this.Controls.Add(this.textBox_automationComponents);
			this.Controls.Add(this.label_automationComponents);
			this.Controls.Add(this.pictureBox_latestOBHVersion);
			this.Controls.Add(this.textBox_latestOBHVersion);
			this.Controls.Add(this.label_latestOBHVersion);
			this.Controls.Add(this.pictureBox_installedOBHVersion);
			this.Controls.Add(this.textBox_installedOBHVersion);
			this.Controls.Add(this.label_installdOBHVersion);
			this.Controls.Add(this.pictureBox_configure);
			this.Controls.Add(this.pictureBox_iisInstalled);
			this.Controls.Add(this.textBox_iisInstalled);
			this.Controls.Add(this.label_iisInstalled);
			this.Controls.Add(this.button_exit);
			this.Controls.Add(this.button_autoConfigure);
			this.Controls.Add(this.textBox_info);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotifyWebServiceStateDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configure web service";
			this.Load += new System.EventHandler(this.NotifyWebServiceStateDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_iisInstalled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_configure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_installedOBHVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_latestOBHVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_automationComponents)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// No line in InitializeComponent assigns this field, so it stays null and Dispose skips
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox_info;
		private System.Windows.Forms.Button button_autoConfigure;
		private System.Windows.Forms.Button button_exit;
		private System.Windows.Forms.Label label_iisInstalled;
		private System.Windows.Forms.TextBox textBox_iisInstalled;
		private System.Windows.Forms.PictureBox pictureBox_iisInstalled;
		private System.Windows.Forms.PictureBox pictureBox_configure;
		private System.Windows.Forms.PictureBox pictureBox_installedOBHVersion;
		private System.Windows.Forms.TextBox textBox_installedOBHVersion;
		private System.Windows.Forms.Label label_installdOBHVersion;
		private System.Windows.Forms.PictureBox pictureBox_latestOBHVersion;
		private System.Windows.Forms.TextBox textBox_latestOBHVersion;
		private System.Windows.Forms.Label label_latestOBHVersion;
		private System.Windows.Forms.PictureBox pictureBox_automationComponents;
		private System.Windows.Forms.TextBox textBox_automationComponents;
		private System.Windows.Forms.Label label_automationComponents;
		private System.Windows.Forms.Label label_websiteName;
		private System.Windows.Forms.TextBox textBox_websiteName;
		private System.Windows.Forms.TextBox textBox_targetFolder;
		private System.Windows.Forms.Label label_targetFolder;
		private System.Windows.Forms.GroupBox groupBox_sep;
	}
}
