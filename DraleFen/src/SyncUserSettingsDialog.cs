/*
 * A modal WinForms dialog that creates a new sync user in a given sync group, or edits the one set
 * through UserObject before it is shown. The Load handler picks the mode: a null user means create
 * mode, which is gated on free seats; a set user means edit mode, with name and access id locked.
 * Save checks the fields, copies them into the user and may write a device configuration file. It
 * then adds or saves the user and closes. A hidden delete button appears after a Ctrl+Alt+Shift
 * key press. The caller reads the Was* flags after the dialog closes to learn what changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DraleFen
{
    public class SyncUserSettingsDialog : System.Windows.Forms.Form
    {
        #region Fields.

        /// <summary>
        /// The user being created or edited. Null when Load runs means create mode; Load then
        /// replaces it with a fresh User.
        /// </summary>
        VelneVik.User mUser;
        VelneVik.SyncGroup mGroup;
        /// <summary>
        /// Set only in Load. It makes save call AddUser instead of SaveSettings and forces the
        /// target folder check.
        /// </summary>
        bool mbCreateNewUser;
        bool mbUserObjectUpdated;
        /// <summary>
        /// Set whenever save sends an access id, which is whenever the access id box was enabled at
        /// save time.
        /// </summary>
        bool mbRemoteUserInformationUpdated;
        /// <summary>
        /// Set once the user accepts the warning about changing the access id, so later checkbox
        /// toggles skip the prompt and keep the typed text.
        /// </summary>
        bool mbWarnedEditNameorAccessValues;
        bool mbUserObjectDeleted;
        ICommonAccess mCommon;

        #endregion

        #region Control declaration.

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_userId;
        private System.Windows.Forms.TextBox textBox_userId;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label_userName;
        private System.Windows.Forms.TextBox textBox_accessId;
        private System.Windows.Forms.Label label_accessId;
        private System.Windows.Forms.CheckBox checkBox_accessId;
        private System.Windows.Forms.Button button_createOrUpdateUser;
        private System.Windows.Forms.Button button_deleteUser;
        private System.Windows.Forms.GroupBox groupBox_userAccountInfo;
        private Button button_randomAccessId;
        private Button button_randomUsername;
        private TextBox textBox_userDescription;
        private Label label_userDescription;
        private Button button_browseConfigFolder;
        private TextBox textBox_configFolder;
        private Label label_configFolder;
        private Button button_cancel;
        private GroupBox groupBox_results;
        private GroupBox groupBox_userAccess;
        private Label label_storageFolder;
        private TextBox textBox_storageFolder;


        #endregion

        public bool WasRemoteUserInformationUpdated
        {
            get { return mbRemoteUserInformationUpdated; }
        }

        public bool WasUserObjectUpdated
        {
            get { return mbUserObjectUpdated; }
        }

        public bool WasUserObjectDeleted
        {
            get { return mbUserObjectDeleted; }
        }

        /// <summary>
        /// Must be assigned before the dialog is shown, because the Load handler reads it to choose
        /// create or edit mode.
        /// </summary>
        public VelneVik.User UserObject
        {
            get { return mUser; }
            set { mUser = value; }
        }

        public SyncUserSettingsDialog(ICommonAccess Common, VelneVik.SyncGroup Group)
        {
            mCommon = Common;
            mGroup = Group;
            InitializeComponent();
        }

        private void UserSettings_Load(object sender, EventArgs e)
        {
            // Delete stays hidden until the Ctrl+Alt+Shift combination in UserSettings_KeyDown.
            button_deleteUser.Visible = false;

            if (mUser == null)
            {
                mUser = new VelneVik.User();
                mbCreateNewUser = true;

                checkBox_accessId.Visible = false;
                textBox_userId.Text = mUser.Id;
                Text = DraleFen.Resources.ProductResources.str_create_user;
                // With no free seat, every input and Save are disabled. On Yes, the login dialog
                // runs and the seat check repeats, which re-enables the controls if a seat is now
                // free. On No, they stay disabled and only Cancel works. Example: UserCount 5 and
                // SeatCount 5 give 5 < 5, which is false.
                if(!verifyNewUserCanBeCreated())
                {
                    DialogResult dr = MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_maximum_users, DraleFen.Resources.ProductResources.str_error, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if( dr == DialogResult.Yes )
                    {                
                        using (LoginDialog loginDialog = new LoginDialog(mCommon))
                            loginDialog.ShowDialog();
                        verifyNewUserCanBeCreated();
                    }
                }
            }
            else
            {                                        
                textBox_userId.Text = mUser.Id;
                textBox_userDescription.Text = mUser.Description;
                textBox_userName.Text = mUser.FriendlyName;
                // Edit mode locks name and access id. The checkbox can later unlock the access id
                // and target folder, but never the name.
                textBox_userName.Enabled = false;
                button_randomUsername.Enabled = false;
                textBox_accessId.Enabled = false;
                button_randomAccessId.Enabled = false;
                button_browseConfigFolder.Enabled = false;
                textBox_accessId.Text = mUser.AccessId;
                Text = DraleFen.Resources.ProductResources.str_edit_user;
            }
            // The target folder resets to the desktop on every load. Its box is read-only, so
            // Browse is the only way to change it.
            textBox_configFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            textBox_storageFolder.Text = mGroup.StorageFolder;
            textBox_userDescription.Select();
        }
        #region Utility Fucntions       

        /// <summary>
        /// Sets every input and Save to enabled exactly when UserCount &lt; SeatCount, then returns
        /// that result. This lets the same call both disable and re-enable the controls.
        /// </summary>
        private bool verifyNewUserCanBeCreated()
        {
            bool bState = (Utility.Common.PELTEFENMaster.UserCount < Utility.Common.PELTEFENMaster.SeatCount);

            button_createOrUpdateUser.Enabled = bState;
            button_randomUsername.Enabled = bState;
            button_randomAccessId.Enabled = bState;
            button_browseConfigFolder.Enabled = bState;
            textBox_userDescription.Enabled = bState;
            textBox_userName.Enabled = bState;
            textBox_accessId.Enabled = bState;

            return bState;
        }

        #endregion
        /// <summary>
        /// The form has KeyPreview on, so this handler sees keys pressed in any child control. Any
        /// key pressed while Alt, Shift and Control are held reveals Delete, which stays visible
        /// until the dialog closes.
        /// </summary>
        private void UserSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt & e.Shift & e.Control)
            {
                button_deleteUser.Visible = true;
            }
        }
        /// <summary>
        /// The checks form an else-if chain, so only the first failing one is reported. The access
        /// id length (at least 3) is checked only while its box is enabled. The folder check
        /// applies in create mode or whenever the access id box is enabled.
        /// </summary>
        private void button_createOrUpdateUser_Click(object sender, EventArgs e)
        {
            bool bCanSave = true;
            if (textBox_userName.Text.Length == 0)
            {
                MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_invalid_username,DraleFen.Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bCanSave = false;
            }      
            else if( textBox_accessId.Enabled && textBox_accessId.Text.Length < 3 )
            {
                MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_invalid_accessid,DraleFen.Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bCanSave = false;
            }
            else if ( textBox_userDescription.Text.Length == 0 )
            {
                MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_invalid_description, DraleFen.Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bCanSave = false;
            }
            else if( (mbCreateNewUser) || (!mbCreateNewUser && textBox_accessId.Enabled) )
            {
                if (textBox_configFolder.Text.Length == 0)
                {
                    MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_invalid_device_configuration_folder, DraleFen.Resources.ProductResources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bCanSave = false;
                }
            }

            if (bCanSave)
            {
                string sConfigFile = "";             
                // The storage folder, type and group id always come from the group, whatever the
                // dialog shows.
                mUser.Description = textBox_userDescription.Text;
                mUser.StorageFolder = mGroup.StorageFolder;
                mUser.FriendlyName = textBox_userName.Text;
                mUser.UserType = VelneVik.UserType.UT_Sync;
                mUser.SyncGroupId = mGroup.Id;

                // An enabled access id box means a new id is being set: always in create mode, and
                // in edit mode only after the checkbox was accepted. An empty returned path shows
                // no message, and the save still goes ahead.
                if( textBox_accessId.Enabled )
                {
                    mbRemoteUserInformationUpdated = true;
                    mUser.AccessId = textBox_accessId.Text;                    
                    sConfigFile = mUser.BuildStorageDeviceConfigurationFile(textBox_configFolder.Text);  
              
                    if (sConfigFile.Length > 0)
                    {
                        MessageBoxEx.Show(this, string.Format( DraleFen.Resources.ProductResources.str_config_file_created, sConfigFile), DraleFen.Resources.ProductResources.str_success,  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                if (mbCreateNewUser)
                {
                    mCommon.PELTEFENMaster.AddUser(mUser);  
                }
                else
                {
                    mUser.SaveSettings();
                }
                // Both the add and edit paths mark the object updated. Cancel and the window close
                // box leave all flags false.
                mbUserObjectUpdated = true;
                this.Close();
            }
        }
        private void button_deleteUser_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter does not delete.
            DialogResult dr = MessageBoxEx.Show(this, string.Format(DraleFen.Resources.ProductResources.str_verify_delete_user, mUser.FriendlyName), 
                DraleFen.Resources.ProductResources.str_warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                mCommon.PELTEFENMaster.DeleteUser(mUser);
                mbUserObjectUpdated = true;
                mbUserObjectDeleted = true;
                this.Close();
            }
        }

        /// <summary>
        /// The first check shows a warning. Yes clears the access id and enables editing. No
        /// unchecks the box, which runs this handler again with Checked false and the flag still
        /// unset, so nothing changes. Once warned, toggling just enables or disables the three
        /// controls and keeps the text.
        /// </summary>
        private void checkBox_accessId_CheckedChanged(object sender, EventArgs e)
        {
            bool bContinue = false;

            if (!mbWarnedEditNameorAccessValues)
            {
                if (checkBox_accessId.Checked)
                {
                    DialogResult dr = MessageBoxEx.Show(this, DraleFen.Resources.ProductResources.str_changing_user_pass_access, DraleFen.Resources.ProductResources.str_warning, 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        mbWarnedEditNameorAccessValues = true;
                        textBox_accessId.Text = "";
                        bContinue = true;
                    }
                    else
                    {
                       checkBox_accessId.Checked = false;                
                    }
                }
            }
            else
            {
                bContinue = true;
            }

            if( bContinue )
            {
                textBox_accessId.Enabled = checkBox_accessId.Checked;
                button_randomAccessId.Enabled = checkBox_accessId.Checked;
                button_browseConfigFolder.Enabled = checkBox_accessId.Checked;
            }
        }
        /// <summary>
        /// Random.Next's upper bound is exclusive, so the suffix is 1000 to 9998. Setting Text in
        /// code does not pass through the key filter.
        /// </summary>
        private void button_randomUsername_Click(object sender, EventArgs e)
        {
            Random rnd = new Random();
            textBox_userName.Text = String.Format("{0}{1}", DraleFen.Resources.ProductResources.str_user, rnd.Next(1000,9999));
        }
        private void button_randomAccessId_Click(object sender, EventArgs e)
        {
            byte[] bytes = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // A random 32-bit value mod 89999 lies between 0 and 89998, so adding 10000 always
            // gives five digits from 10000 to 99998. Example: 100000 % 89999 = 10001, which gives
            // 20001.
            textBox_accessId.Text = String.Format("{0}", 10000 + (int)(BitConverter.ToUInt32(bytes, 0) % 89999));
        }

        private void button_browseConfigFolder_Click(object sender, EventArgs e)
        {
            // If the folder dialog is cancelled, the current target folder is kept.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                if( fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBox_configFolder.Text = fbd.SelectedPath;
                }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Filters keys in the access id box. Navigation and delete keys always pass. Casting
        /// KeyCode to char maps top-row digit keys to '0' to '9' and letter keys to 'A' to 'Z'.
        /// Numpad digit codes map to non-digit characters, so they need their own exception. A
        /// digit pressed with any modifier, such as Shift+2, is suppressed.
        /// </summary>
        void textBox_accessId_KeyDown(object sender, KeyEventArgs e)
        {
            if
           (
                /*** navigation keys ***/
                ((e.KeyCode == Keys.Back) ||
                (e.KeyCode == Keys.Delete) ||
                (e.KeyCode == Keys.Up) ||
                (e.KeyCode == Keys.Down) ||
                (e.KeyCode == Keys.Left) ||
                (e.KeyCode == Keys.Right) ||
                (e.KeyCode == Keys.Next) ||
                (e.KeyCode == Keys.Prior))
           )
            {
                e.SuppressKeyPress = false;
                return;
            }

            char ch = (char)e.KeyCode;
                       
            /*** paste allowed: check clipboard for legal characters ***/
            if (e.Control && e.KeyCode == Keys.V)
            {
                string input = Clipboard.GetText(); 
                string output = "";

                // Only allow clipboard contents that contain digits.
                for (int i = 0; i < input.Length; i++)
                {
                    if (Char.IsDigit(input[i]))
                    {
                        output += input[i].ToString();
                    }
                }

                // Other characters were removed, post the digits only.
                if (output != input)
                {
                    // Suppresses the native paste and splices the filtered text into the box in
                    // its place. The selection is removed, the digits are inserted there, and the
                    // caret is placed after them. Example: text "1234" with the caret at 2 and
                    // clipboard "5a6" gives "125634" with the caret at 4. No length limit is
                    // applied.
                    e.SuppressKeyPress = true;
                    TextBox tb = (TextBox)sender;
                    int location = tb.SelectionStart;
                    string s = tb.Text;
                    s = s.Remove(tb.SelectionStart, tb.SelectionLength);
                    s = s.Insert(tb.SelectionStart, output);
                    tb.Text = s;
                    tb.SelectionStart = location + output.Length;
                }
                else
                {
                    // All clipboard data is fine, post it.
                    e.SuppressKeyPress = false;
                }
            }
    
            else if (
                /*** allow numbers on numpad ***/
                !(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) &&

                /*** disallow everything but digits ***/
                ((!Char.IsDigit(ch)) ||

                /*** disallow symbol 'numbers' ***/
                (Char.IsDigit(ch) & e.Modifiers != 0)))
            {
                e.SuppressKeyPress = true;
            }
        }  

        /// <summary>
        /// Same scheme as the access id filter, but typed keys may be letters or numbers. A paste
        /// keeps only letters, so pasted digits are dropped even though typed ones are allowed.
        /// </summary>
        private void textBox_userName_KeyDown(object sender, KeyEventArgs e)
        {
            if
            (
                /*** navigation keys ***/
                ((e.KeyCode == Keys.Back) ||
                (e.KeyCode == Keys.Delete) ||
                (e.KeyCode == Keys.Up) ||
                (e.KeyCode == Keys.Down) ||
                (e.KeyCode == Keys.Left) ||
                (e.KeyCode == Keys.Right) ||
                (e.KeyCode == Keys.Next) ||
                (e.KeyCode == Keys.Prior))
           )
            {
                e.SuppressKeyPress = false;
                return;
            }

            char ch = (char)e.KeyCode;
           
            /*** paste allowed: check clipboard for legal characters ***/
            if (e.Control && e.KeyCode == Keys.V)
            {
                string input = Clipboard.GetText(); 
                string output = "";

                // Only allow clipboard contents that contain letters.
                for (int i = 0; i < input.Length; i++)
                {
                    if (Char.IsLetter(input[i]))
                    {
                        output += input[i].ToString();
                    }
                }

                // Other characters were removed, post the letters only.
                if (output != input)
                {
                    e.SuppressKeyPress = true;
                    TextBox tb = (TextBox)sender;
                    int location = tb.SelectionStart;
                    string s = tb.Text;
                    s = s.Remove(tb.SelectionStart, tb.SelectionLength);
                    s = s.Insert(tb.SelectionStart, output);
                    tb.Text = s;
                    tb.SelectionStart = location + output.Length;
                }
                else
                {
                    // All clipboard data is fine, post it.
                    e.SuppressKeyPress = false;
                }
            }

            else if (
                /*** disallow everything but letters and numbers ***/
                ((!Char.IsLetter(ch) && !Char.IsNumber(ch)) ||

                /*** disallow symbol 'numbers' ***/
                (Char.IsNumber(ch) & e.Modifiers != 0)))
            {
                e.SuppressKeyPress = true;
            }
        }

        void button_selectStorageFolder_Click(object sender, EventArgs e)
        {
        }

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
        /// Designer layout. It wires Load, the form-level KeyDown and the control handlers, and
        /// turns on KeyPreview, which the delete key combination needs. The user id, target folder
        /// and storage folder boxes are read-only, so only code fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_userId = new System.Windows.Forms.Label();
            this.textBox_userId = new System.Windows.Forms.TextBox();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.label_userName = new System.Windows.Forms.Label();
            this.textBox_accessId = new System.Windows.Forms.TextBox();
            this.label_accessId = new System.Windows.Forms.Label();
            this.checkBox_accessId = new System.Windows.Forms.CheckBox();
            this.button_createOrUpdateUser = new System.Windows.Forms.Button();
            this.button_deleteUser = new System.Windows.Forms.Button();
            this.groupBox_userAccountInfo = new System.Windows.Forms.GroupBox();
            this.textBox_userDescription = new System.Windows.Forms.TextBox();
            this.label_userDescription = new System.Windows.Forms.Label();
            this.button_randomAccessId = new System.Windows.Forms.Button();
            this.button_randomUsername = new System.Windows.Forms.Button();
            this.button_browseConfigFolder = new System.Windows.Forms.Button();
            this.textBox_configFolder = new System.Windows.Forms.TextBox();
            this.label_configFolder = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_results = new System.Windows.Forms.GroupBox();
            this.groupBox_userAccess = new System.Windows.Forms.GroupBox();
            this.label_storageFolder = new System.Windows.Forms.Label();
            this.textBox_storageFolder = new System.Windows.Forms.TextBox();
            this.groupBox_userAccountInfo.SuspendLayout();
            this.groupBox_results.SuspendLayout();
            this.groupBox_userAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_userId
            // 
            this.label_userId.AutoSize = true;
            this.label_userId.Location = new System.Drawing.Point(19, 32);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new System.Drawing.Size(41, 13);
            this.label_userId.TabIndex = 0;
            this.label_userId.Text = "User Id";
            // 
            // textBox_userId
            // 
            this.textBox_userId.Location = new System.Drawing.Point(121, 29);
            this.textBox_userId.Name = "textBox_userId";
            this.textBox_userId.ReadOnly = true;
            this.textBox_userId.Size = new System.Drawing.Size(284, 20);
            this.textBox_userId.TabIndex = 1;
            // 
            // textBox_userName
            // 
            this.textBox_userName.Location = new System.Drawing.Point(121, 82);
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(185, 20);
            this.textBox_userName.TabIndex = 5;
            this.textBox_userName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_userName_KeyDown);
            // 
            // label_userName
            // 
            this.label_userName.AutoSize = true;
            this.label_userName.Location = new System.Drawing.Point(19, 85);
            this.label_userName.Name = "label_userName";
            this.label_userName.Size = new System.Drawing.Size(58, 13);
            this.label_userName.TabIndex = 4;
            this.label_userName.Text = "User name";
            // 
            // textBox_accessId
            // 
            this.textBox_accessId.Location = new System.Drawing.Point(121, 108);
            this.textBox_accessId.Name = "textBox_accessId";
            this.textBox_accessId.Size = new System.Drawing.Size(185, 20);
            this.textBox_accessId.TabIndex = 8;
            this.textBox_accessId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_accessId_KeyDown);
            // 
            // label_accessId
            // 
            this.label_accessId.AutoSize = true;
            this.label_accessId.Location = new System.Drawing.Point(19, 111);
            this.label_accessId.Name = "label_accessId";
            this.label_accessId.Size = new System.Drawing.Size(54, 13);
            this.label_accessId.TabIndex = 7;
            this.label_accessId.Text = "Access Id";
            // 
            // checkBox_accessId
            // 
            this.checkBox_accessId.AutoSize = true;
            this.checkBox_accessId.Location = new System.Drawing.Point(416, 110);
            this.checkBox_accessId.Name = "checkBox_accessId";
            this.checkBox_accessId.Size = new System.Drawing.Size(15, 14);
            this.checkBox_accessId.TabIndex = 10;
            this.checkBox_accessId.UseVisualStyleBackColor = true;
            this.checkBox_accessId.CheckedChanged += new System.EventHandler(this.checkBox_accessId_CheckedChanged);
            // 
            // button_createOrUpdateUser
            // 
            this.button_createOrUpdateUser.Location = new System.Drawing.Point(303, 341);
            this.button_createOrUpdateUser.Name = "button_createOrUpdateUser";
            this.button_createOrUpdateUser.Size = new System.Drawing.Size(75, 23);
            this.button_createOrUpdateUser.TabIndex = 4;
            this.button_createOrUpdateUser.Text = "Save";
            this.button_createOrUpdateUser.UseVisualStyleBackColor = true;
            this.button_createOrUpdateUser.Click += new System.EventHandler(this.button_createOrUpdateUser_Click);
            // 
            // button_deleteUser
            // 
            this.button_deleteUser.Location = new System.Drawing.Point(11, 341);
            this.button_deleteUser.Name = "button_deleteUser";
            this.button_deleteUser.Size = new System.Drawing.Size(75, 23);
            this.button_deleteUser.TabIndex = 3;
            this.button_deleteUser.Text = "Delete user";
            this.button_deleteUser.UseVisualStyleBackColor = true;
            this.button_deleteUser.Click += new System.EventHandler(this.button_deleteUser_Click);
            // 
            // groupBox_userAccountInfo
            // 
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userDescription);
            this.groupBox_userAccountInfo.Controls.Add(this.button_randomAccessId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_accessId);
            this.groupBox_userAccountInfo.Controls.Add(this.button_randomUsername);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userId);
            this.groupBox_userAccountInfo.Controls.Add(this.label_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.textBox_userName);
            this.groupBox_userAccountInfo.Controls.Add(this.label_accessId);
            this.groupBox_userAccountInfo.Controls.Add(this.checkBox_accessId);
            this.groupBox_userAccountInfo.Location = new System.Drawing.Point(13, 13);
            this.groupBox_userAccountInfo.Name = "groupBox_userAccountInfo";
            this.groupBox_userAccountInfo.Size = new System.Drawing.Size(446, 143);
            this.groupBox_userAccountInfo.TabIndex = 0;
            this.groupBox_userAccountInfo.TabStop = false;
            this.groupBox_userAccountInfo.Text = "User account";
            // 
            // textBox_userDescription
            // 
            this.textBox_userDescription.Location = new System.Drawing.Point(121, 54);
            this.textBox_userDescription.Name = "textBox_userDescription";
            this.textBox_userDescription.Size = new System.Drawing.Size(285, 20);
            this.textBox_userDescription.TabIndex = 3;
            // 
            // label_userDescription
            // 
            this.label_userDescription.AutoSize = true;
            this.label_userDescription.Location = new System.Drawing.Point(19, 58);
            this.label_userDescription.Name = "label_userDescription";
            this.label_userDescription.Size = new System.Drawing.Size(83, 13);
            this.label_userDescription.TabIndex = 2;
            this.label_userDescription.Text = "User description";
            // 
            // button_randomAccessId
            // 
            this.button_randomAccessId.Location = new System.Drawing.Point(312, 106);
            this.button_randomAccessId.Name = "button_randomAccessId";
            this.button_randomAccessId.Size = new System.Drawing.Size(93, 23);
            this.button_randomAccessId.TabIndex = 9;
            this.button_randomAccessId.Text = "Random ID";
            this.button_randomAccessId.UseVisualStyleBackColor = true;
            this.button_randomAccessId.Click += new System.EventHandler(this.button_randomAccessId_Click);
            // 
            // button_randomUsername
            // 
            this.button_randomUsername.Location = new System.Drawing.Point(312, 80);
            this.button_randomUsername.Name = "button_randomUsername";
            this.button_randomUsername.Size = new System.Drawing.Size(93, 23);
            this.button_randomUsername.TabIndex = 6;
            this.button_randomUsername.Text = "Random Name";
            this.button_randomUsername.UseVisualStyleBackColor = true;
            this.button_randomUsername.Click += new System.EventHandler(this.button_randomUsername_Click);
            // 
            // button_browseConfigFolder
            // 
            this.button_browseConfigFolder.Location = new System.Drawing.Point(365, 31);
            this.button_browseConfigFolder.Name = "button_browseConfigFolder";
            this.button_browseConfigFolder.Size = new System.Drawing.Size(75, 23);
            this.button_browseConfigFolder.TabIndex = 2;
            this.button_browseConfigFolder.Text = "Browse";
            this.button_browseConfigFolder.UseVisualStyleBackColor = true;
            this.button_browseConfigFolder.Click += new System.EventHandler(this.button_browseConfigFolder_Click);
            // 
            // textBox_configFolder
            // 
            this.textBox_configFolder.Location = new System.Drawing.Point(115, 33);
            this.textBox_configFolder.Name = "textBox_configFolder";
            this.textBox_configFolder.ReadOnly = true;
            this.textBox_configFolder.Size = new System.Drawing.Size(244, 20);
            this.textBox_configFolder.TabIndex = 1;
            // 
            // label_configFolder
            // 
            this.label_configFolder.AutoSize = true;
            this.label_configFolder.Location = new System.Drawing.Point(12, 36);
            this.label_configFolder.Name = "label_configFolder";
            this.label_configFolder.Size = new System.Drawing.Size(67, 13);
            this.label_configFolder.TabIndex = 0;
            this.label_configFolder.Text = "Target folder";
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(384, 341);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // groupBox_results
            // 
            this.groupBox_results.Controls.Add(this.button_browseConfigFolder);
            this.groupBox_results.Controls.Add(this.textBox_configFolder);
            this.groupBox_results.Controls.Add(this.label_configFolder);
            this.groupBox_results.Location = new System.Drawing.Point(12, 162);
            this.groupBox_results.Name = "groupBox_results";
            this.groupBox_results.Size = new System.Drawing.Size(446, 80);
            this.groupBox_results.TabIndex = 1;
            this.groupBox_results.TabStop = false;
            this.groupBox_results.Text = "Device configuration file";
            // 
            // groupBox_userAccess
            // 
            this.groupBox_userAccess.Controls.Add(this.label_storageFolder);
            this.groupBox_userAccess.Controls.Add(this.textBox_storageFolder);
            this.groupBox_userAccess.Location = new System.Drawing.Point(11, 248);
            this.groupBox_userAccess.Name = "groupBox_userAccess";
            this.groupBox_userAccess.Size = new System.Drawing.Size(446, 80);
            this.groupBox_userAccess.TabIndex = 2;
            this.groupBox_userAccess.TabStop = false;
            this.groupBox_userAccess.Text = "Access";
            // 
            // label_storageFolder
            // 
            this.label_storageFolder.AutoSize = true;
            this.label_storageFolder.Location = new System.Drawing.Point(11, 37);
            this.label_storageFolder.Name = "label_storageFolder";
            this.label_storageFolder.Size = new System.Drawing.Size(73, 13);
            this.label_storageFolder.TabIndex = 0;
            this.label_storageFolder.Text = "Storage folder";
            // 
            // textBox_storageFolder
            // 
            this.textBox_storageFolder.Location = new System.Drawing.Point(115, 34);
            this.textBox_storageFolder.Name = "textBox_storageFolder";
            this.textBox_storageFolder.ReadOnly = true;
            this.textBox_storageFolder.Size = new System.Drawing.Size(324, 20);
            this.textBox_storageFolder.TabIndex = 1;
            // 
            // SyncUserSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 376);
            this.Controls.Add(this.groupBox_userAccess);
            this.Controls.Add(this.groupBox_results);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.groupBox_userAccountInfo);
            this.Controls.Add(this.button_deleteUser);
            this.Controls.Add(this.button_createOrUpdateUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncUserSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User settings";
            this.Load += new System.EventHandler(this.UserSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserSettings_KeyDown);
            this.groupBox_userAccountInfo.ResumeLayout(false);
            this.groupBox_userAccountInfo.PerformLayout();
            this.groupBox_results.ResumeLayout(false);
            this.groupBox_results.PerformLayout();
            this.groupBox_userAccess.ResumeLayout(false);
            this.groupBox_userAccess.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
