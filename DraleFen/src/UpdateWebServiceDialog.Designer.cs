namespace DraleFen {
    partial class UpdateWebServiceDialog {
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
            this.label_progress = new System.Windows.Forms.Label();
            this.listView_progress = new System.Windows.Forms.ListView();
            this.columnHeader_time = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_info = new System.Windows.Forms.ColumnHeader();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(13, 13);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(48, 13);
            this.label_progress.TabIndex = 0;
            this.label_progress.Text = "Progress";
            // 
            // listView_progress
            // 
            this.listView_progress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_time,
            this.columnHeader_info});
            this.listView_progress.FullRowSelect = true;
            this.listView_progress.Location = new System.Drawing.Point(12, 30);
            this.listView_progress.Name = "listView_progress";
            this.listView_progress.Size = new System.Drawing.Size(420, 246);
            this.listView_progress.TabIndex = 1;
            this.listView_progress.UseCompatibleStateImageBehavior = false;
            this.listView_progress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_time
            // 
            this.columnHeader_time.Text = "Time";
            this.columnHeader_time.Width = 80;
            // 
            // columnHeader_info
            // 
            this.columnHeader_info.Text = "Event";
            this.columnHeader_info.Width = 307;
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(357, 282);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 2;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // UpdateWebServiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 316);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.listView_progress);
            this.Controls.Add(this.label_progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateWebServiceDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update PELTEFEN web service";
            this.Load += new System.EventHandler(this.UpdateWebServiceDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.ListView listView_progress;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.ColumnHeader columnHeader_time;
        private System.Windows.Forms.ColumnHeader columnHeader_info;
    }
}
