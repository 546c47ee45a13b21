/*
 * Lets the user choose the white or the black list with two radio buttons, and edit that list's
 * address ranges through the OBHMaster reached from the ICommonAccess given to the constructor.
 * The list view is never edited in place. Each add or remove goes to OBHMaster and is flushed,
 * then updateRangeList rebuilds the view from OBHMaster, so the view mirrors the service for the
 * selected FilterType. Load, a change of radio button, Add and Remove each trigger that rebuild.
 */
using System;
using System.Windows.Forms;
using VelneVik;

namespace DraleFen
{
    /// <summary>
    /// Edits the service's IP address filter: the ranges of the white list or of the black list.
    /// Every change is flushed to the service's settings straight away.
    /// </summary>
    public class IPAddressFilterDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButton_whiteList;
        private RadioButton radioButton_blackList;
        private ListView listView_ranges;
        private ColumnHeader columnHeader_start;
        private ColumnHeader columnHeader_end;
        private Label label_start;
        private TextBox textBox_start;
        private Label label_end;
        private TextBox textBox_end;
        private Button button_add;
        private Button button_remove;
        private Button button_exit;

        /// <summary>
        /// Stored before InitializeComponent, so every handler wired there can reach the service.
        /// </summary>
        private ICommonAccess mCommon;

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
            this.radioButton_whiteList = new System.Windows.Forms.RadioButton();
            this.radioButton_blackList = new System.Windows.Forms.RadioButton();
            this.listView_ranges = new System.Windows.Forms.ListView();
            this.columnHeader_start = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_end = new System.Windows.Forms.ColumnHeader();
            this.label_start = new System.Windows.Forms.Label();
            this.textBox_start = new System.Windows.Forms.TextBox();
            this.label_end = new System.Windows.Forms.Label();
            this.textBox_end = new System.Windows.Forms.TextBox();
            this.button_add = new System.Windows.Forms.Button();
            this.button_remove = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_whiteList
            // 
            this.radioButton_whiteList.AutoSize = true;
            this.radioButton_whiteList.Checked = true;
            this.radioButton_whiteList.Location = new System.Drawing.Point(12, 12);
            this.radioButton_whiteList.Name = "radioButton_whiteList";
            this.radioButton_whiteList.TabIndex = 0;
            this.radioButton_whiteList.TabStop = true;
            this.radioButton_whiteList.Text = "White list (only these addresses connect)";
            this.radioButton_whiteList.CheckedChanged += new System.EventHandler(this.radioButton_filterType_CheckedChanged);
            // 
            // radioButton_blackList
            // 
            this.radioButton_blackList.AutoSize = true;
            this.radioButton_blackList.Location = new System.Drawing.Point(12, 35);
            this.radioButton_blackList.Name = "radioButton_blackList";
            this.radioButton_blackList.TabIndex = 1;
            this.radioButton_blackList.Text = "Black list (these addresses are blocked)";
            this.radioButton_blackList.CheckedChanged += new System.EventHandler(this.radioButton_filterType_CheckedChanged);
            // 
            // listView_ranges
            // 
            this.listView_ranges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_start,
            this.columnHeader_end});
            this.listView_ranges.FullRowSelect = true;
            this.listView_ranges.HideSelection = false;
            this.listView_ranges.Location = new System.Drawing.Point(12, 62);
            this.listView_ranges.MultiSelect = false;
            this.listView_ranges.Name = "listView_ranges";
            this.listView_ranges.Size = new System.Drawing.Size(300, 150);
            this.listView_ranges.TabIndex = 2;
            this.listView_ranges.UseCompatibleStateImageBehavior = false;
            this.listView_ranges.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_start
            // 
            this.columnHeader_start.Text = "Start address";
            this.columnHeader_start.Width = 140;
            // 
            // columnHeader_end
            // 
            this.columnHeader_end.Text = "End address";
            this.columnHeader_end.Width = 140;
            // 
            // label_start
            // 
            this.label_start.AutoSize = true;
            this.label_start.Location = new System.Drawing.Point(12, 225);
            this.label_start.Name = "label_start";
            this.label_start.TabIndex = 3;
            this.label_start.Text = "Start";
            // 
            // textBox_start
            // 
            this.textBox_start.Location = new System.Drawing.Point(50, 222);
            this.textBox_start.Name = "textBox_start";
            this.textBox_start.Size = new System.Drawing.Size(100, 20);
            this.textBox_start.TabIndex = 4;
            // 
            // label_end
            // 
            this.label_end.AutoSize = true;
            this.label_end.Location = new System.Drawing.Point(162, 225);
            this.label_end.Name = "label_end";
            this.label_end.TabIndex = 5;
            this.label_end.Text = "End";
            // 
            // textBox_end
            // 
            this.textBox_end.Location = new System.Drawing.Point(212, 222);
            this.textBox_end.Name = "textBox_end";
            this.textBox_end.Size = new System.Drawing.Size(100, 20);
            this.textBox_end.TabIndex = 6;
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(156, 252);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 7;
            this.button_add.Text = "Add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_remove
            // 
            this.button_remove.Location = new System.Drawing.Point(237, 252);
            this.button_remove.Name = "button_remove";
            this.button_remove.Size = new System.Drawing.Size(75, 23);
            this.button_remove.TabIndex = 8;
            this.button_remove.Text = "Remove";
            this.button_remove.UseVisualStyleBackColor = true;
            this.button_remove.Click += new System.EventHandler(this.button_remove_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(237, 295);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 9;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // IPAddressFilterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 330);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_remove);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.textBox_end);
            this.Controls.Add(this.label_end);
            this.Controls.Add(this.textBox_start);
            this.Controls.Add(this.label_start);
            this.Controls.Add(this.listView_ranges);
            this.Controls.Add(this.radioButton_blackList);
            this.Controls.Add(this.radioButton_whiteList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressFilterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter IP Addresses";
            this.Load += new System.EventHandler(this.IPAddressFilterDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IPAddressFilterDialog(ICommonAccess Common)
        {
            mCommon = Common;
            InitializeComponent();
            button_exit.Text = Resources.ProductResources.str_exit;
        }

        private IPFilterType FilterType
        {
            // Read on each call, so every OBHMaster call after a radio change uses the newly
            // chosen list. The white list starts checked, so the first listing shows it.
            get { return radioButton_whiteList.Checked ? IPFilterType.IPF_WhiteList : IPFilterType.IPF_BlackList; }
        }

        // Lists the ranges of the filter type that is selected.
        private void updateRangeList()
        {
            listView_ranges.Items.Clear();
            // The indexer gives the number of ranges of this type, and the loop reads indexes 0 to
            // count-1. With count 0 the view stays empty.
            uint count = mCommon.OBHMaster[FilterType];
            for (uint i = 0; i < count; i++)
            {
                string start, end;
                mCommon.OBHMaster.GetIPFilteredAddressRangeAtIndex(i, FilterType, out start, out end);
                ListViewItem item = new ListViewItem(start);
                item.SubItems.Add(end);
                listView_ranges.Items.Add(item);
            }
        }

        private void IPAddressFilterDialog_Load(object sender, EventArgs e)
        {
            updateRangeList();
        }

        private void radioButton_filterType_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons fire when the choice moves; only the one now checked refreshes.
            if (((RadioButton)sender).Checked)
                updateRangeList();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // The service returns each address in normal dotted form, or "" when it is invalid.
            string start = mCommon.OBHMaster.ValidateIPAddressFormat(textBox_start.Text.Trim());
            string end = mCommon.OBHMaster.ValidateIPAddressFormat(textBox_end.Text.Trim());
            // If either box fails, nothing is added and both boxes keep what was typed, so the
            // user can correct them.
            if (start.Length == 0 || end.Length == 0)
            {
                MessageBoxEx.Show(this, "Please enter a valid IP address in both boxes, for example 192.168.0.1.", Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The stored strings are the ones validation returned, not the raw text. The boxes are
            // cleared only after the add and flush.
            mCommon.OBHMaster.AddIPFilteredAddressRange(FilterType, start, end);
            mCommon.OBHMaster.FlushSettings();
            textBox_start.Text = "";
            textBox_end.Text = "";
            updateRangeList();
        }

        private void button_remove_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. With none selected the click
            // does nothing.
            if (listView_ranges.SelectedItems.Count > 0)
            {
                ListViewItem item = listView_ranges.SelectedItems[0];
                // A range is identified by the filter type plus its start and end text, read back
                // from the row's first column and sub-item 1, as updateRangeList wrote them.
                mCommon.OBHMaster.RemoveIPFilteredAddressRange(FilterType, item.Text, item.SubItems[1].Text);
                mCommon.OBHMaster.FlushSettings();
                updateRangeList();
            }
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
