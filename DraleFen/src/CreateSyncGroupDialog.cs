/*
 * Collects a name and storage folder for a new sync group, then registers the group with the
 * shared master object and saves settings. Load fills the unit and period lists and shows a new id
 * and the default folder. Create checks the name, builds the group, adds it, flushes and closes.
 * The caller reads DidCreateNewGroup and NewGroup once the dialog has closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VelneVik;
using DraleFen.Resources;

namespace DraleFen
{
    public partial class CreateSyncGroupDialog : Form
    {
        /// <summary>
        /// Stays false after Cancel or after a rejected name, because the flag is reset whenever
        /// validation fails.
        /// </summary>
        public bool DidCreateNewGroup
        {
            get { return bOkayToSave; }
        }

        /// <summary>
        /// Null until a Create click passes validation.
        /// </summary>
        public SyncGroup NewGroup
        {
            get { return mGroup; }
        }

        private ICommonAccess mCommon;
        private SyncGroup mGroup;
        private bool bOkayToSave;

        /// <summary>
        /// Common must be usable by the time Load runs, since Load reads its master object for the
        /// default folder.
        /// </summary>
        public CreateSyncGroupDialog(ICommonAccess Common)
        {
            mCommon = Common;
            InitializeComponent();
        }

        private void CreateSyncGroupDialog_Load(object sender, EventArgs e)
        {
            // collect units for limits

            comboBox_storageLimitUnits.Items.Add(ProductResources.str_gb);
            comboBox_storageLimitUnits.Items.Add(ProductResources.str_mb);
            comboBox_storageLimitUnits.Items.Add(ProductResources.str_kb);
            comboBox_storageLimitUnits.Items.Add(ProductResources.str_bytes);

            comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_gb);
            comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_mb);
            comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_kb);
            comboBox_bandwidthLimitUnits.Items.Add(ProductResources.str_bytes);

            comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_day);
            comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_week);
            comboBox_bandwidthLimitPeriod.Items.Add(ProductResources.str_month);

            // at least initially we choose no limits

            comboBox_bandwidthLimitPeriod.Enabled = false;
            comboBox_bandwidthLimitUnits.Enabled = false;
            textBox_bandwidthLimit.Enabled = false;

            // set default units

            comboBox_storageLimitUnits.SelectedIndex = 0;
            comboBox_bandwidthLimitUnits.SelectedIndex = 0;
            // Index 0 picks the first unit added above, and index 2 picks the third period added
            // above.
            comboBox_bandwidthLimitPeriod.SelectedIndex = 2;

            // the unique id generated for newly created group is derived from a guid  

            textBox_groupId.Text = Guid.NewGuid().ToString();

            // default storage folder

            textBox_storageFolder.Text = mCommon.PELTEFENMaster.DefaultStorageFolder;

            // Focuses the name box so typing starts there.
            textBox_groupName.Select();
        }

        private void button_createGroup_Click(object sender, EventArgs e)
        {
            bOkayToSave = true;

            // Names shorter than three characters are rejected, including an empty one: "ab" has
            // length 2 and fails. The dialog stays open so the name can be corrected.
            if (textBox_groupName.Text.Length < 3)
            {
                MessageBoxEx.Show(this, ProductResources.str_invalid_groupname, ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bOkayToSave = false;
            }

            // create the new group and save it

            if (bOkayToSave)
            {
                mGroup = new SyncGroup {
                    FriendlyName = textBox_groupName.Text,
                    StorageFolder = textBox_storageFolder.Text
                };

                // The group is added before the flush so that the saved settings include it.
                mCommon.PELTEFENMaster.AddSyncGroup(mGroup);

                mCommon.PELTEFENMaster.FlushSettings();

                Close();
            }
        }

        private void button_randomGroupname_Click(object sender, EventArgs e)
        {
            Random r = new Random();
            // The upper bound of Next is exclusive, so the suffix runs from 1000 to 9998.
            textBox_groupName.Text = String.Format("{0}{1}", ProductResources.str_group, r.Next(1000, 9999));
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_selectStorageFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog f = new FolderBrowserDialog())
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The folder box is read-only, so this browse dialog is the only way to
                    // replace the default, and only an OK result changes it.
                    textBox_storageFolder.Text = f.SelectedPath;
                }
        }
    }
}
