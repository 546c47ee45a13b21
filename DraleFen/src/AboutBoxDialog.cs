/*
 * Builds a fixed-size About dialog with two labels and an OK button. The constructor fills the
 * labels with the product's long name and a "Version: x" line. OK closes the dialog, and because
 * it is the AcceptButton with DialogResult OK, Enter does the same.
 */
using System;
using System.Windows.Forms;

namespace DraleFen
{
    /// <summary>
    /// Shows the product's full name and version.
    /// </summary>
    public class AboutBoxDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_productName;
        private Label label_productVersion;
        private Button button_ok;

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
            this.label_productName = new System.Windows.Forms.Label();
            this.label_productVersion = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_productName
            // 
            this.label_productName.AutoSize = true;
            this.label_productName.Location = new System.Drawing.Point(20, 20);
            this.label_productName.Name = "label_productName";
            this.label_productName.TabIndex = 1;
            // 
            // label_productVersion
            // 
            this.label_productVersion.AutoSize = true;
            this.label_productVersion.Location = new System.Drawing.Point(20, 45);
            this.label_productVersion.Name = "label_productVersion";
            this.label_productVersion.TabIndex = 2;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(197, 80);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // AboutBoxDialog
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 115);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_productVersion);
            this.Controls.Add(this.label_productName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AboutBoxDialog(ICommonAccess Common)
        {
            // This must run first: the labels do not exist until it creates them, and it sets Text
            // to "About", which the resource string below then replaces.
            InitializeComponent();

            this.Text = Resources.ProductResources.str_about;
            label_productName.Text = Utility.ProductLongName;
            label_productVersion.Text = String.Format("{0}: {1}", Resources.ProductResources.str_version, Utility.ProductVersion);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
