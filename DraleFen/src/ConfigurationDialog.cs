/*
 * Shows a fixed setup dialog that fills its fields from the shared master object on load, lets the
 * user edit the host URL, host name and storage folder, and writes them back. Continue refuses an
 * empty name or storage path; otherwise it copies the fields into the master, flushes its settings
 * and closes. Cancel sets a flag that callers read afterwards through WasCancelled. CenterToRange
 * must run before the form loads for its position to be applied.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraleFen
{
    public class ConfigurationDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_continue;
        private System.Windows.Forms.TextBox textBox_welcome;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox_hostUrl;
        private System.Windows.Forms.TextBox textBox_hostId;
        private System.Windows.Forms.Label label_hostUrl;
        private System.Windows.Forms.Label label_hostId;
        private System.Windows.Forms.Label label_defaultStoragePath;
        private System.Windows.Forms.TextBox textBox_defaultStoragePath;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.TextBox textBox_hostName;
        private System.Windows.Forms.Label label_hostName;
        private System.Windows.Forms.GroupBox groupBox_detectedSettings;
        private System.Windows.Forms.GroupBox groupBox_manualSettings;
        private System.Windows.Forms.Button button_verify;

        private ICommonAccess mCommon;

        private bool mbCancelled;
        /// <summary>
        /// Position computed by CenterToRange; while either stays zero, Load leaves placement to
        /// CenterParent.
        /// </summary>
        private int mcx;
        private int mcy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DraleFen.ConfigurationDialog));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_continue = new System.Windows.Forms.Button();
            this.textBox_welcome = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_hostUrl = new System.Windows.Forms.TextBox();
            this.textBox_hostId = new System.Windows.Forms.TextBox();
            this.label_hostUrl = new System.Windows.Forms.Label();
            this.label_hostId = new System.Windows.Forms.Label();
            this.label_defaultStoragePath = new System.Windows.Forms.Label();
            this.textBox_defaultStoragePath = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.textBox_hostName = new System.Windows.Forms.TextBox();
            this.label_hostName = new System.Windows.Forms.Label();
            this.groupBox_detectedSettings = new System.Windows.Forms.GroupBox();
            this.button_verify = new System.Windows.Forms.Button();
            this.groupBox_manualSettings = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_detectedSettings.SuspendLayout();
            this.groupBox_manualSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(408, 296);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(88, 23);
            this.button_cancel.TabIndex = 0;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_continue
            // 
            this.button_continue.Location = new System.Drawing.Point(502, 296);
            this.button_continue.Name = "button_continue";
            this.button_continue.Size = new System.Drawing.Size(88, 23);
            this.button_continue.TabIndex = 4;
            this.button_continue.Text = "Continue";
            this.button_continue.UseVisualStyleBackColor = true;
            this.button_continue.Click += new System.EventHandler(this.button_continue_Click);
            // 
            // textBox_welcome
            // 
            this.textBox_welcome.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_welcome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_welcome.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_welcome.Location = new System.Drawing.Point(133, 12);
            this.textBox_welcome.Multiline = true;
            this.textBox_welcome.Name = "textBox_welcome";
            this.textBox_welcome.ReadOnly = true;
            this.textBox_welcome.Size = new System.Drawing.Size(396, 52);
            this.textBox_welcome.TabIndex = 1;
            this.textBox_welcome.TabStop = false;
            this.textBox_welcome.Text = "Welcome! This one-time setup will configure the storage host software";
            this.textBox_welcome.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(130, 280);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // textBox_hostUrl
            // 
            this.textBox_hostUrl.Location = new System.Drawing.Point(96, 56);
            this.textBox_hostUrl.Name = "textBox_hostUrl";
            this.textBox_hostUrl.Size = new System.Drawing.Size(270, 20);
            this.textBox_hostUrl.TabIndex = 3;
            // 
            // textBox_hostId
            // 
            this.textBox_hostId.Location = new System.Drawing.Point(96, 31);
            this.textBox_hostId.Name = "textBox_hostId";
            this.textBox_hostId.ReadOnly = true;
            this.textBox_hostId.Size = new System.Drawing.Size(270, 20);
            this.textBox_hostId.TabIndex = 1;
            // 
            // label_hostUrl
            // 
            this.label_hostUrl.AutoSize = true;
            this.label_hostUrl.Location = new System.Drawing.Point(21, 63);
            this.label_hostUrl.Name = "label_hostUrl";
            this.label_hostUrl.Size = new System.Drawing.Size(54, 13);
            this.label_hostUrl.TabIndex = 2;
            this.label_hostUrl.Text = "Host URL";
            // 
            // label_hostId
            // 
            this.label_hostId.AutoSize = true;
            this.label_hostId.Location = new System.Drawing.Point(21, 34);
            this.label_hostId.Name = "label_hostId";
            this.label_hostId.Size = new System.Drawing.Size(41, 13);
            this.label_hostId.TabIndex = 0;
            this.label_hostId.Text = "Host Id";
            // 
            // label_defaultStoragePath
            // 
            this.label_defaultStoragePath.AutoSize = true;
            this.label_defaultStoragePath.Location = new System.Drawing.Point(18, 59);
            this.label_defaultStoragePath.Name = "label_defaultStoragePath";
            this.label_defaultStoragePath.Size = new System.Drawing.Size(68, 13);
            this.label_defaultStoragePath.TabIndex = 2;
            this.label_defaultStoragePath.Text = "Storage path";
            // 
            // textBox_defaultStoragePath
            // 
            this.textBox_defaultStoragePath.Location = new System.Drawing.Point(93, 56);
            this.textBox_defaultStoragePath.Name = "textBox_defaultStoragePath";
            this.textBox_defaultStoragePath.ReadOnly = true;
            this.textBox_defaultStoragePath.Size = new System.Drawing.Size(273, 20);
            this.textBox_defaultStoragePath.TabIndex = 3;
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(372, 54);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 4;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // textBox_hostName
            // 
            this.textBox_hostName.Location = new System.Drawing.Point(93, 30);
            this.textBox_hostName.Name = "textBox_hostName";
            this.textBox_hostName.Size = new System.Drawing.Size(273, 20);
            this.textBox_hostName.TabIndex = 1;
            // 
            // label_hostName
            // 
            this.label_hostName.AutoSize = true;
            this.label_hostName.Location = new System.Drawing.Point(18, 37);
            this.label_hostName.Name = "label_hostName";
            this.label_hostName.Size = new System.Drawing.Size(60, 13);
            this.label_hostName.TabIndex = 0;
            this.label_hostName.Text = "Host Name";
            // 
            // groupBox_detectedSettings
            // 
            this.groupBox_detectedSettings.Controls.Add(this.button_verify);
            this.groupBox_detectedSettings.Controls.Add(this.label_hostId);
            this.groupBox_detectedSettings.Controls.Add(this.label_hostUrl);
            this.groupBox_detectedSettings.Controls.Add(this.textBox_hostId);
            this.groupBox_detectedSettings.Controls.Add(this.textBox_hostUrl);
            this.groupBox_detectedSettings.Location = new System.Drawing.Point(134, 70);
            this.groupBox_detectedSettings.Name = "groupBox_detectedSettings";
            this.groupBox_detectedSettings.Size = new System.Drawing.Size(456, 100);
            this.groupBox_detectedSettings.TabIndex = 2;
            this.groupBox_detectedSettings.TabStop = false;
            this.groupBox_detectedSettings.Text = "Detected settings";
            // 
            // button_verify
            // 
            this.button_verify.Location = new System.Drawing.Point(372, 53);
            this.button_verify.Name = "button_verify";
            this.button_verify.Size = new System.Drawing.Size(75, 23);
            this.button_verify.TabIndex = 4;
            this.button_verify.Text = "Verify";
            this.button_verify.UseVisualStyleBackColor = true;
            this.button_verify.Click += new System.EventHandler(this.button_verify_Click);
            // 
            // groupBox_manualSettings
            // 
            this.groupBox_manualSettings.Controls.Add(this.label_hostName);
            this.groupBox_manualSettings.Controls.Add(this.label_defaultStoragePath);
            this.groupBox_manualSettings.Controls.Add(this.textBox_hostName);
            this.groupBox_manualSettings.Controls.Add(this.textBox_defaultStoragePath);
            this.groupBox_manualSettings.Controls.Add(this.button_browse);
            this.groupBox_manualSettings.Location = new System.Drawing.Point(134, 180);
            this.groupBox_manualSettings.Name = "groupBox_manualSettings";
            this.groupBox_manualSettings.Size = new System.Drawing.Size(456, 100);
            this.groupBox_manualSettings.TabIndex = 3;
            this.groupBox_manualSettings.TabStop = false;
            this.groupBox_manualSettings.Text = "Configured settings";
            // 
            // ConfigurationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(602, 331);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox_manualSettings);
            this.Controls.Add(this.groupBox_detectedSettings);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox_welcome);
            this.Controls.Add(this.button_continue);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "One-time setup";
            this.Load += new System.EventHandler(this.ConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_detectedSettings.ResumeLayout(false);
            this.groupBox_detectedSettings.PerformLayout();
            this.groupBox_manualSettings.ResumeLayout(false);
            this.groupBox_manualSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public bool WasCancelled
        {
            get { return mbCancelled; }
        }

        public ConfigurationDialog(ICommonAccess Common)
        {
            mCommon = Common;
            InitializeComponent();
        }

        private void ConfigurationDialog_Load(object sender, EventArgs e)
        {
            // The host id box is read-only and Continue never writes it back.
            textBox_hostId.Text = mCommon.OBHMaster.HostId;
            textBox_hostUrl.Text = mCommon.OBHMaster.HostUrl;
            textBox_hostName.Text = mCommon.OBHMaster.HostName;
            textBox_defaultStoragePath.Text = mCommon.OBHMaster.DefaultStorageFolder;

            // A computed position with a zero or negative coordinate is ignored, so a range near
            // the screen's top or left edge falls back to the default placement.
            if (mcx > 0 && mcy > 0)
            {
                this.Location = new System.Drawing.Point(mcx, mcy);
            }
        }

        public void CenterToRange(System.Drawing.Point upperLeft, System.Drawing.Point lowerRight)
        {
            // Integer midpoint of the range minus half the form's current size. Example: range
            // (0,0)-(1000,800) with a 600x360 form gives 500-300=200 and 400-180=220.
            mcx = (upperLeft.X + lowerRight.X) / 2 - this.Size.Width / 2;
            mcy = (upperLeft.Y + lowerRight.Y) / 2 - this.Size.Height / 2;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Continue closes without setting this flag, so WasCancelled stays false on that path.
            mbCancelled = true;
            Close();
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog browse = new System.Windows.Forms.FolderBrowserDialog();
            // The storage path box is read-only, so this is the only way to change it; a cancelled
            // browse keeps the previous path.
            System.Windows.Forms.DialogResult r = browse.ShowDialog();

            if (r == System.Windows.Forms.DialogResult.OK)
            {
                this.textBox_defaultStoragePath.Text = browse.SelectedPath;
            }
        }

        private void button_continue_Click(object sender, EventArgs e)
        {
            // The host URL is not checked, so an empty URL is accepted and saved.
            if (textBox_defaultStoragePath.Text.Length == 0 || textBox_hostName.Text.Length == 0)
            {
                DraleFen.MessageBoxEx.Show(this, Resources.ProductResources.str_invalid_setup_configuration, Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                mCommon.OBHMaster.HostUrl = textBox_hostUrl.Text;
                mCommon.OBHMaster.DefaultStorageFolder = textBox_defaultStoragePath.Text;
                mCommon.OBHMaster.HostName = textBox_hostName.Text;

                // update the master settings file.
                mCommon.OBHMaster.FlushSettings();
                Close();
            }
        }

        private void button_verify_Click(object sender, EventArgs e)
        {
            // Uses the unsaved text in the URL box rather than the stored value, placing it
            // between the scheme and the fixed page path.
            String verifyPath = String.Format("http://{0}/OBHWebConnect/verify.aspx", textBox_hostUrl.Text);
            mCommon.OpenUrl(verifyPath);
        }
    }
}
