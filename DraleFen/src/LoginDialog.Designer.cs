namespace DraleFen
{
    partial class LoginDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));
            this.label_regOrderID = new System.Windows.Forms.Label();
            this.textBox_Email = new System.Windows.Forms.TextBox();
            this.textBox_OrderId = new System.Windows.Forms.TextBox();
            this.linkLabel_Purchase = new System.Windows.Forms.LinkLabel();
            this.button_UseTrial = new System.Windows.Forms.Button();
            this.button_Register = new System.Windows.Forms.Button();
            this.textBox_registration = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_regEmail = new System.Windows.Forms.Label();
            this.panel_decoration = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_regOrderID
            // 
            this.label_regOrderID.AutoSize = true;
            this.label_regOrderID.Location = new System.Drawing.Point(130, 121);
            this.label_regOrderID.Name = "label_regOrderID";
            this.label_regOrderID.Size = new System.Drawing.Size(28, 13);
            this.label_regOrderID.TabIndex = 7;
            this.label_regOrderID.Text = "Key:";
            // 
            // textBox_Email
            // 
            this.textBox_Email.Location = new System.Drawing.Point(205, 89);
            this.textBox_Email.Name = "textBox_Email";
            this.textBox_Email.Size = new System.Drawing.Size(195, 20);
            this.textBox_Email.TabIndex = 0;
            // 
            // textBox_OrderId
            // 
            this.textBox_OrderId.Location = new System.Drawing.Point(205, 114);
            this.textBox_OrderId.Name = "textBox_OrderId";
            this.textBox_OrderId.Size = new System.Drawing.Size(195, 20);
            this.textBox_OrderId.TabIndex = 1;
            // 
            // linkLabel_Purchase
            // 
            this.linkLabel_Purchase.AutoSize = true;
            this.linkLabel_Purchase.Location = new System.Drawing.Point(234, 162);
            this.linkLabel_Purchase.Name = "linkLabel_Purchase";
            this.linkLabel_Purchase.Size = new System.Drawing.Size(91, 13);
            this.linkLabel_Purchase.TabIndex = 2;
            this.linkLabel_Purchase.TabStop = true;
            this.linkLabel_Purchase.Text = "Browse store now";
            this.linkLabel_Purchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Purchase_LinkClicked);
            // 
            // button_UseTrial
            // 
            this.button_UseTrial.Location = new System.Drawing.Point(312, 224);
            this.button_UseTrial.Name = "button_UseTrial";
            this.button_UseTrial.Size = new System.Drawing.Size(88, 23);
            this.button_UseTrial.TabIndex = 4;
            this.button_UseTrial.Text = "Exit";
            this.button_UseTrial.UseVisualStyleBackColor = true;
            this.button_UseTrial.Click += new System.EventHandler(this.button_UseTrial_Click);
            // 
            // button_Register
            // 
            this.button_Register.Location = new System.Drawing.Point(218, 224);
            this.button_Register.Name = "button_Register";
            this.button_Register.Size = new System.Drawing.Size(88, 23);
            this.button_Register.TabIndex = 3;
            this.button_Register.Text = "Register";
            this.button_Register.UseVisualStyleBackColor = true;
            this.button_Register.Click += new System.EventHandler(this.button_Register_Click);
            // 
            // textBox_registration
            // 
            this.textBox_registration.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_registration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_registration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_registration.Location = new System.Drawing.Point(133, 12);
            this.textBox_registration.Multiline = true;
            this.textBox_registration.Name = "textBox_registration";
            this.textBox_registration.ReadOnly = true;
            this.textBox_registration.Size = new System.Drawing.Size(267, 71);
            this.textBox_registration.TabIndex = 5;
            this.textBox_registration.TabStop = false;
            this.textBox_registration.Text = "Please register the software below.  Use your email address and activation key fr" +
                "om your purchase confirmation.  Alternately, you can use the software in trial m" +
                "ode.";
            this.textBox_registration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(126, 216);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // label_regEmail
            // 
            this.label_regEmail.AutoSize = true;
            this.label_regEmail.Location = new System.Drawing.Point(130, 92);
            this.label_regEmail.Name = "label_regEmail";
            this.label_regEmail.Size = new System.Drawing.Size(35, 13);
            this.label_regEmail.TabIndex = 6;
            this.label_regEmail.Text = "Email:";
            // 
            // panel_decoration
            // 
            this.panel_decoration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_decoration.Location = new System.Drawing.Point(133, 213);
            this.panel_decoration.Name = "panel_decoration";
            this.panel_decoration.Size = new System.Drawing.Size(267, 1);
            this.panel_decoration.TabIndex = 0;
            // 
            // LoginDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(418, 259);
            this.ControlBox = false;
            this.Controls.Add(this.panel_decoration);
            this.Controls.Add(this.label_regEmail);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox_registration);
            this.Controls.Add(this.button_Register);
            this.Controls.Add(this.button_UseTrial);
            this.Controls.Add(this.linkLabel_Purchase);
            this.Controls.Add(this.textBox_OrderId);
            this.Controls.Add(this.textBox_Email);
            this.Controls.Add(this.label_regOrderID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_regOrderID;
        private System.Windows.Forms.TextBox textBox_Email;
        private System.Windows.Forms.TextBox textBox_OrderId;
        private System.Windows.Forms.LinkLabel linkLabel_Purchase;
        private System.Windows.Forms.Button button_UseTrial;
        private System.Windows.Forms.Button button_Register;
        private System.Windows.Forms.TextBox textBox_registration;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_regEmail;
        private System.Windows.Forms.Panel panel_decoration;
  
    }
}
