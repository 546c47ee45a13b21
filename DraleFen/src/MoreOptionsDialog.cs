/*
 * Shows a fixed-size dialog of task links, centred on its parent, where each link handler acts on
 * the master object reached through _Parent. The diagnostics and offline handlers flip a flag on
 * the master and then rewrite their own link text. Going offline also calls ForceCancel, and the
 * diagnostics toggle calls FlushSettings. Other links open a child dialog modally, passing the
 * same parent and disposing it on close, or make one master call and report the outcome in a
 * message box.
 */
using System;
using System.Windows.Forms;

namespace DraleFen
{
    /// <summary>
    /// Dialog of extra tasks, each acting on _Parent.PELTEFENMaster. Toggle link texts are read
    /// from the master at construction and refreshed after each toggle, so they always name the
    /// action the next click will take.
    /// </summary>
    public class MoreOptionsDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button button_exitMore;
        private LinkLabel linkLabel_checkForNewVersion;
        private LinkLabel linkLabel_enableDisableDiagnosticLogging;
        private LinkLabel linkLabel_about;
        private LinkLabel linkLabel_copyDiagLogs;
        private PictureBox pictureBox_updates;
        private PictureBox pictureBox_gatherDiagLogs;
        private PictureBox pictureBox_about;
        private PictureBox pictureBox_diag;
        private PictureBox pictureBox_pauseResume;
        private LinkLabel linkLabel_pauseResume;
        private LinkLabel linkLabel_eventLimit;
        private PictureBox pictureBox_eventLimit;
        private LinkLabel linkLabel_filterIPAddress;
        private PictureBox pictureBox_filterIPAddress;
        private Panel panel_decoration;
        private PictureBox pictureBox_activateOrderId;
        private LinkLabel linkLabel_activateOrderId;

        // Current parent
        private ICommonAccess _Parent;

        // Global settings changed flag
        private bool mbSettingsChanged;

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and only if one exists,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tab order runs Exit (0), pause/resume (1), event limit (2), IP filter
        /// (3), update check (4), diagnostics (5), gather logs (6), order ID (7), About (8).
        /// Several texts set here are replaced by the constructor. The event limit and IP filter
        /// links keep the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MoreOptionsDialog));
            this.button_exitMore = new System.Windows.Forms.Button();
            this.linkLabel_checkForNewVersion = new System.Windows.Forms.LinkLabel();
            this.linkLabel_enableDisableDiagnosticLogging = new System.Windows.Forms.LinkLabel();
            this.linkLabel_about = new System.Windows.Forms.LinkLabel();
            this.linkLabel_copyDiagLogs = new System.Windows.Forms.LinkLabel();
            this.pictureBox_updates = new System.Windows.Forms.PictureBox();
            this.pictureBox_gatherDiagLogs = new System.Windows.Forms.PictureBox();
            this.pictureBox_about = new System.Windows.Forms.PictureBox();
            this.pictureBox_diag = new System.Windows.Forms.PictureBox();
            this.pictureBox_pauseResume = new System.Windows.Forms.PictureBox();
            this.linkLabel_pauseResume = new System.Windows.Forms.LinkLabel();
            this.linkLabel_eventLimit = new System.Windows.Forms.LinkLabel();
            this.pictureBox_eventLimit = new System.Windows.Forms.PictureBox();
            this.linkLabel_filterIPAddress = new System.Windows.Forms.LinkLabel();
            this.pictureBox_filterIPAddress = new System.Windows.Forms.PictureBox();
            this.panel_decoration = new System.Windows.Forms.Panel();
            this.pictureBox_activateOrderId = new System.Windows.Forms.PictureBox();
            this.linkLabel_activateOrderId = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_updates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gatherDiagLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_diag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pauseResume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eventLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_filterIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_activateOrderId)).BeginInit();
            this.SuspendLayout();
            // 
            // button_exitMore
            // 
            this.button_exitMore.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.button_exitMore.Location = new System.Drawing.Point(230, 279);
            this.button_exitMore.Name = "button_exitMore";
            this.button_exitMore.Size = new System.Drawing.Size(75, 23);
            this.button_exitMore.TabIndex = 0;
            this.button_exitMore.Text = "Exit";
            this.button_exitMore.UseVisualStyleBackColor = true;
            this.button_exitMore.Click += new System.EventHandler(this.button_exitMore_Click);
            // 
            // linkLabel_checkForNewVersion
            // 
            this.linkLabel_checkForNewVersion.AutoSize = true;
            this.linkLabel_checkForNewVersion.Location = new System.Drawing.Point(100, 119);
            this.linkLabel_checkForNewVersion.Name = "linkLabel_checkForNewVersion";
            this.linkLabel_checkForNewVersion.Size = new System.Drawing.Size(132, 13);
            this.linkLabel_checkForNewVersion.TabIndex = 4;
            this.linkLabel_checkForNewVersion.TabStop = true;
            this.linkLabel_checkForNewVersion.Text = "Check for software update";
            this.linkLabel_checkForNewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_checkForNewVersion_LinkClicked);
            // 
            // linkLabel_enableDisableDiagnosticLogging
            // 
            this.linkLabel_enableDisableDiagnosticLogging.AutoSize = true;
            this.linkLabel_enableDisableDiagnosticLogging.Location = new System.Drawing.Point(100, 147);
            this.linkLabel_enableDisableDiagnosticLogging.Name =
                "linkLabel_enableDisableDiagnosticLogging";
            this.linkLabel_enableDisableDiagnosticLogging.Size = new System.Drawing.Size(128, 13);
            this.linkLabel_enableDisableDiagnosticLogging.TabIndex = 5;
            this.linkLabel_enableDisableDiagnosticLogging.TabStop = true;
            this.linkLabel_enableDisableDiagnosticLogging.Text = "Enable diagnostic logging";
            this.linkLabel_enableDisableDiagnosticLogging.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this
                    .linkLabel_enableDisableDiagnosticLogging_LinkClicked);
            // 
            // linkLabel_about
            // 
            this.linkLabel_about.AutoSize = true;
            this.linkLabel_about.Location = new System.Drawing.Point(100, 228);
            this.linkLabel_about.Name = "linkLabel_about";
            this.linkLabel_about.Size = new System.Drawing.Size(35, 13);
            this.linkLabel_about.TabIndex = 8;
            this.linkLabel_about.TabStop = true;
            this.linkLabel_about.Text = "About";
            this.linkLabel_about.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_about_LinkClicked);
            // 
            // linkLabel_copyDiagLogs
            // 
            this.linkLabel_copyDiagLogs.AutoSize = true;
            this.linkLabel_copyDiagLogs.Location = new System.Drawing.Point(100, 175);
            this.linkLabel_copyDiagLogs.Name = "linkLabel_copyDiagLogs";
            this.linkLabel_copyDiagLogs.Size = new System.Drawing.Size(112, 13);
            this.linkLabel_copyDiagLogs.TabIndex = 6;
            this.linkLabel_copyDiagLogs.TabStop = true;
            this.linkLabel_copyDiagLogs.Text = "Gather diagnostic logs";
            this.linkLabel_copyDiagLogs.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_copyDiagLogs_LinkClicked);
            // 
            // pictureBox_updates
            // 
            this.pictureBox_updates.Image = global::DraleFen.Resources.ProductResources.newversion;
            this.pictureBox_updates.Location = new System.Drawing.Point(69, 116);
            this.pictureBox_updates.Name = "pictureBox_updates";
            this.pictureBox_updates.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_updates.TabIndex = 81;
            this.pictureBox_updates.TabStop = false;
            // 
            // pictureBox_gatherDiagLogs
            // 
            this.pictureBox_gatherDiagLogs.Image = global::DraleFen.Resources.ProductResources.gather;
            this.pictureBox_gatherDiagLogs.Location = new System.Drawing.Point(69, 172);
            this.pictureBox_gatherDiagLogs.Name = "pictureBox_gatherDiagLogs";
            this.pictureBox_gatherDiagLogs.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_gatherDiagLogs.TabIndex = 80;
            this.pictureBox_gatherDiagLogs.TabStop = false;
            // 
            // pictureBox_about
            // 
            this.pictureBox_about.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_about.Image")));
            this.pictureBox_about.Location = new System.Drawing.Point(69, 225);
            this.pictureBox_about.Name = "pictureBox_about";
            this.pictureBox_about.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_about.TabIndex = 79;
            this.pictureBox_about.TabStop = false;
            // 
            // pictureBox_diag
            // 
            this.pictureBox_diag.Image = global::DraleFen.Resources.ProductResources.diag;
            this.pictureBox_diag.Location = new System.Drawing.Point(69, 144);
            this.pictureBox_diag.Name = "pictureBox_diag";
            this.pictureBox_diag.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_diag.TabIndex = 78;
            this.pictureBox_diag.TabStop = false;
            // 
            // pictureBox_pauseResume
            // 
            this.pictureBox_pauseResume.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_pauseResume.Image")));
            this.pictureBox_pauseResume.Location = new System.Drawing.Point(69, 32);
            this.pictureBox_pauseResume.Name = "pictureBox_pauseResume";
            this.pictureBox_pauseResume.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_pauseResume.TabIndex = 83;
            this.pictureBox_pauseResume.TabStop = false;
            // 
            // linkLabel_pauseResume
            // 
            this.linkLabel_pauseResume.AutoSize = true;
            this.linkLabel_pauseResume.Location = new System.Drawing.Point(100, 35);
            this.linkLabel_pauseResume.Name = "linkLabel_pauseResume";
            this.linkLabel_pauseResume.Size = new System.Drawing.Size(84, 13);
            this.linkLabel_pauseResume.TabIndex = 1;
            this.linkLabel_pauseResume.TabStop = true;
            this.linkLabel_pauseResume.Text = "Pause operation";
            this.linkLabel_pauseResume.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_pauseResume_LinkClicked);
            // 
            // linkLabel_eventLimit
            // 
            this.linkLabel_eventLimit.AutoSize = true;
            this.linkLabel_eventLimit.Location = new System.Drawing.Point(100, 63);
            this.linkLabel_eventLimit.Name = "linkLabel_eventLimit";
            this.linkLabel_eventLimit.Size = new System.Drawing.Size(94, 13);
            this.linkLabel_eventLimit.TabIndex = 2;
            this.linkLabel_eventLimit.TabStop = true;
            this.linkLabel_eventLimit.Text = "Event notifications";
            this.linkLabel_eventLimit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_eventLimit_LinkClicked);
            // 
            // pictureBox_eventLimit
            // 
            this.pictureBox_eventLimit.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_eventLimit.Image")));
            this.pictureBox_eventLimit.Location = new System.Drawing.Point(69, 60);
            this.pictureBox_eventLimit.Name = "pictureBox_eventLimit";
            this.pictureBox_eventLimit.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_eventLimit.TabIndex = 92;
            this.pictureBox_eventLimit.TabStop = false;
            // 
            // linkLabel_filterIPAddress
            // 
            this.linkLabel_filterIPAddress.AutoSize = true;
            this.linkLabel_filterIPAddress.Location = new System.Drawing.Point(100, 91);
            this.linkLabel_filterIPAddress.Name = "linkLabel_filterIPAddress";
            this.linkLabel_filterIPAddress.Size = new System.Drawing.Size(94, 13);
            this.linkLabel_filterIPAddress.TabIndex = 3;
            this.linkLabel_filterIPAddress.TabStop = true;
            this.linkLabel_filterIPAddress.Text = "Filter IP Addresses";
            this.linkLabel_filterIPAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_filterIPAddress_LinkClicked);
            // 
            // pictureBox_filterIPAddress
            // 
            this.pictureBox_filterIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_filterIPAddress.Image")));
            this.pictureBox_filterIPAddress.Location = new System.Drawing.Point(69, 88);
            this.pictureBox_filterIPAddress.Name = "pictureBox_filterIPAddress";
            this.pictureBox_filterIPAddress.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_filterIPAddress.TabIndex = 94;
            this.pictureBox_filterIPAddress.TabStop = false;
            // 
            // panel_decoration
            // 
            this.panel_decoration.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.panel_decoration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_decoration.Location = new System.Drawing.Point(9, 266);
            this.panel_decoration.Name = "panel_decoration";
            this.panel_decoration.Size = new System.Drawing.Size(296, 1);
            this.panel_decoration.TabIndex = 9;
            // 
            // pictureBox_activateOrderId
            // 
            this.pictureBox_activateOrderId.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_activateOrderId.Image")));
            this.pictureBox_activateOrderId.Location = new System.Drawing.Point(69, 200);
            this.pictureBox_activateOrderId.Name = "pictureBox_activateOrderId";
            this.pictureBox_activateOrderId.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_activateOrderId.TabIndex = 97;
            this.pictureBox_activateOrderId.TabStop = false;
            // 
            // linkLabel_activateOrderId
            // 
            this.linkLabel_activateOrderId.AutoSize = true;
            this.linkLabel_activateOrderId.Location = new System.Drawing.Point(100, 203);
            this.linkLabel_activateOrderId.Name = "linkLabel_activateOrderId";
            this.linkLabel_activateOrderId.Size = new System.Drawing.Size(87, 13);
            this.linkLabel_activateOrderId.TabIndex = 7;
            this.linkLabel_activateOrderId.TabStop = true;
            this.linkLabel_activateOrderId.Text = "Activate order ID";
            this.linkLabel_activateOrderId.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_activateOrderId_LinkClicked);
            // 
            // MoreOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 314);
            this.Controls.Add(this.panel_decoration);
            this.Controls.Add(this.pictureBox_activateOrderId);
            this.Controls.Add(this.linkLabel_activateOrderId);
            this.Controls.Add(this.linkLabel_filterIPAddress);
            this.Controls.Add(this.pictureBox_filterIPAddress);
            this.Controls.Add(this.linkLabel_eventLimit);
            this.Controls.Add(this.pictureBox_eventLimit);
            this.Controls.Add(this.linkLabel_pauseResume);
            this.Controls.Add(this.pictureBox_pauseResume);
            this.Controls.Add(this.pictureBox_updates);
            this.Controls.Add(this.pictureBox_gatherDiagLogs);
            this.Controls.Add(this.pictureBox_about);
            this.Controls.Add(this.pictureBox_diag);
            this.Controls.Add(this.linkLabel_copyDiagLogs);
            this.Controls.Add(this.linkLabel_about);
            this.Controls.Add(this.linkLabel_enableDisableDiagnosticLogging);
            this.Controls.Add(this.linkLabel_checkForNewVersion);
            this.Controls.Add(this.button_exitMore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoreOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "More Tasks";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_updates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gatherDiagLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_about)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_diag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pauseResume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_eventLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_filterIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_activateOrderId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public bool GlobalSettingsChanged
        {
            get { return mbSettingsChanged; }
        }

        #region Implementation
        /// <summary>
        /// Parent must not be null: the constructor reads _Parent.PELTEFENMaster straight away
        /// through the link updates.
        /// </summary>
        public MoreOptionsDialog(ICommonAccess Parent)
        {
            // Setup parent
            _Parent = Parent;

            // Required method for Designer support - do not modify
            // the contents of this method with the code editor.
            InitializeComponent();
            // The window title is replaced with the product short name, so the designer title is
            // not what the user sees.
            Text = Utility.ProductShortName;

            // These resource strings overwrite the designer texts, so text changes for these
            // controls belong in the resources.
            linkLabel_checkForNewVersion.Text = Resources.ProductResources.str_check_for_new_version;
            linkLabel_about.Text = Resources.ProductResources.str_about;
            button_exitMore.Text = Resources.ProductResources.str_exit;
            linkLabel_copyDiagLogs.Text = Resources.ProductResources.str_copy_diag_logs;
            linkLabel_activateOrderId.Text = Resources.ProductResources.str_activate_order_id;

            // Both updates write to link labels and read the master, so they must run after
            // InitializeComponent and after _Parent is set, or they would hit null references.
            UpdateDiagnosticLink();
            UpdatePauseResumeLink();
        }


        // Update the diagnostics link
        private void UpdateDiagnosticLink()
        {
            // Set text
            if (_Parent.PELTEFENMaster.Diagnostics)
                linkLabel_enableDisableDiagnosticLogging.Text = Resources.ProductResources.str_disable_diag;
            else
                linkLabel_enableDisableDiagnosticLogging.Text = Resources.ProductResources.str_enable_diag;
        }

        // Update the text to go online or offline
        private void UpdatePauseResumeLink()
        {
            // Set text
            if (_Parent.PELTEFENMaster.Offline)
            {
                linkLabel_pauseResume.Text = Resources.ProductResources.str_resume_online;
            }
            else
            {
                linkLabel_pauseResume.Text = Resources.ProductResources.str_go_offline;
            }
        }

        // User makes a selection
        private void linkLabel_checkForNewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Get
            string strCheckVersion = "";
            // IsNewVersionAvailable fills both strings through ref. An empty link afterwards is
            // treated as no update available.
            string strLink = "";
            try
            {
                // A failed check shows its error rather than the "up to date" message below.
                _Parent.PELTEFENMaster.IsNewVersionAvailable(ref strCheckVersion, ref strLink);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, DraleFen.Resources.ProductResources.str_error);
                return;
            }

            // Check it was OK
            if (strLink.Length == 0)
            {
                // No download link means nothing newer was reported, so the user only sees the
                // up-to-date message and no update dialog opens.
                MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_up_to_date,
                    DraleFen.Resources.ProductResources.str_update);
                return;
            }

            // Show the dialog to allow the user to manually update the software, if that is what they want...
            using (var dlg = new UpdateSoftwareDialog(_Parent))
            {
                // Link and version are passed in before ShowDialog, so the update dialog has them
                // when it first appears. The using block disposes it once ShowDialog returns.
                dlg.SetLink(strLink);
                dlg.SetVersion(strCheckVersion);
                dlg.ShowDialog();
            }
        }


        #endregion

        /// <summary>
        /// Each click inverts the master's diagnostics flag. For example, true becomes false, and
        /// the link then offers to enable logging.
        /// </summary>
        private void linkLabel_enableDisableDiagnosticLogging_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Enable diag mode and update the link
            _Parent.PELTEFENMaster.Diagnostics = !_Parent.PELTEFENMaster.Diagnostics;
            // The text is refreshed from the new flag value, not from the old one, so it names the
            // next action.
            UpdateDiagnosticLink();
            // FlushSettings runs on every toggle, so the change reaches the master's settings
            // without waiting for the dialog to close.
            _Parent.PELTEFENMaster.FlushSettings();
        }

        // User wants to view the about dialog
        private void linkLabel_about_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Show the about dialog
            using (AboutBoxDialog dlgSet = new AboutBoxDialog(_Parent))
                dlgSet.ShowDialog();
        }

        // Exit the dialog
        private void button_exitMore_Click(object sender, EventArgs e)
        {
            // Exit is the only control that closes this dialog. The link handlers return here
            // after their child dialogs close.
            Close();
        }

        // Copy the logs to the desktop
        private void linkLabel_copyDiagLogs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Get the desktop location... easy
            var desktopDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (desktopDir != null)
            {
                // The saved-logs resource is a format string whose placeholder receives the
                // desktop path. The message is built before the copy but shown only after
                // CopyDiagnosticLogs returns.
                var strMessage = string.Format(Resources.ProductResources.str_logs_saved, desktopDir);
                _Parent.PELTEFENMaster.CopyDiagnosticLogs(desktopDir);
                // If CopyDiagnosticLogs throws, this success box is never reached.
                MessageBoxEx.Show(this, strMessage, Resources.ProductResources.str_success, MessageBoxButtons.OK);
            }
        }

        // User wants to pause or resume going online
        private void linkLabel_pauseResume_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggle status
            _Parent.PELTEFENMaster.Offline = !_Parent.PELTEFENMaster.Offline;
            // The link text is refreshed immediately after the flag flips, so it offers the
            // reverse action on the next click.
            UpdatePauseResumeLink();
            // Only the switch to offline cancels work in progress. Resuming online only clears the
            // flag.
            if (_Parent.PELTEFENMaster.Offline)
            {
                _Parent.PELTEFENMaster.ForceCancel();
            }
        }

        // User wants to set the event monitor limit
        private void linkLabel_eventLimit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Show the event limit dialog to let the user modify the limit
            using (EventMonitorDialog dlg = new EventMonitorDialog(_Parent))
                dlg.ShowDialog();
        }

        // User wants to edit the IP Address filter
        private void linkLabel_filterIPAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Show the IP Address dialog to edit it
            using (IPAddressFilterDialog dlg = new IPAddressFilterDialog(_Parent))
                dlg.ShowDialog();
        }

        // Use wants to activate the order ID
        private void linkLabel_activateOrderId_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Show a login dialog
            using (LoginDialog dlg = new LoginDialog(_Parent))
                dlg.ShowDialog();
        }
    }
}
