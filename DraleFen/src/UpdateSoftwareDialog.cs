/*
 * Shows a fixed-size notice that a software update exists. The caller builds it with an
 * ICommonAccess, calls SetVersion to put the version into the message and SetLink to store the
 * download address, then shows it. Clicking the link hands the stored address to the parent's
 * OpenUrl, and Exit closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraleFen
{
	/// <summary>
	/// Summary description for UpdateSoftware.
	/// </summary>
	public class UpdateSoftwareDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel linkLabel_Download;
		private ICommonAccess _Parent;
		/// <summary>
		/// SetLink must be called before the link is clicked, otherwise OpenUrl receives this
		/// initial value.
		/// </summary>
		private String _Link = "";
        private System.Windows.Forms.Button button_upgradeExit;
        private System.Windows.Forms.TextBox textBox_upgradeAvailable;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.linkLabel_Download = new System.Windows.Forms.LinkLabel();
            this.button_upgradeExit = new System.Windows.Forms.Button();
            this.textBox_upgradeAvailable = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // linkLabel_Download
            // 
            this.linkLabel_Download.AutoSize = true;
            this.linkLabel_Download.Location = new System.Drawing.Point(96, 64);
            this.linkLabel_Download.Name = "linkLabel_Download";
            this.linkLabel_Download.Size = new System.Drawing.Size(91, 13);
            this.linkLabel_Download.TabIndex = 0;
            this.linkLabel_Download.TabStop = true;
            this.linkLabel_Download.Text = "Download update";
            this.linkLabel_Download.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Download_LinkClicked);
            // 
            // button_upgradeExit
            // 
            this.button_upgradeExit.Location = new System.Drawing.Point(104, 93);
            this.button_upgradeExit.Name = "button_upgradeExit";
            this.button_upgradeExit.Size = new System.Drawing.Size(75, 23);
            this.button_upgradeExit.TabIndex = 1;
            this.button_upgradeExit.Text = "Exit";
            this.button_upgradeExit.UseVisualStyleBackColor = true;
            this.button_upgradeExit.Click += new System.EventHandler(this.button_upgradeExit_Click);
            // 
            // textBox_upgradeAvailable
            // 
            this.textBox_upgradeAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_upgradeAvailable.Location = new System.Drawing.Point(33, 13);
            this.textBox_upgradeAvailable.Multiline = true;
            this.textBox_upgradeAvailable.Name = "textBox_upgradeAvailable";
            this.textBox_upgradeAvailable.ReadOnly = true;
            this.textBox_upgradeAvailable.Size = new System.Drawing.Size(217, 43);
            this.textBox_upgradeAvailable.TabIndex = 2;
            this.textBox_upgradeAvailable.Text = "A software update is available.  Click the link below to download the update.";
            this.textBox_upgradeAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UpdateSoftwareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 128);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_upgradeAvailable);
            this.Controls.Add(this.button_upgradeExit);
            this.Controls.Add(this.linkLabel_Download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSoftwareDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public void SetVersion( String v )
		{
            // Replaces the designer's whole message with the localized format string, with v
            // filled into its placeholder.
            textBox_upgradeAvailable.Text = String.Format(Resources.ProductResources.str_upgrade_available, v);
		}

		public void SetLink( String s )
		{
			_Link = s;
		}

		public UpdateSoftwareDialog( ICommonAccess Parent )
		{
            _Parent = Parent;
            // InitializeComponent assigns the designer's English captions, so the localized
            // captions below must come after it or they would be overwritten.
            InitializeComponent();

            this.Text = Resources.ProductResources.str_update;
            button_upgradeExit.Text = Resources.ProductResources.str_exit;
            linkLabel_Download.Text = Resources.ProductResources.str_download;
		}

        private void linkLabel_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opening the address is left to the parent rather than done here.
            _Parent.OpenUrl(_Link);
        }

        private void button_upgradeExit_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
