/*
 * Shows one checkbox per event notification type and writes the choices back to OBHMaster when
 * Exit is clicked. The constructor builds the controls and then copies each stored flag into its
 * checkbox. button_exit_Click saves every checkbox and closes the form, while closing the window
 * any other way saves nothing. The offline/online checkbox controls both ServiceOffline and
 * ServiceResumed. CenterToRange can place the window over a given rectangle before it is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DraleFen
{
	public class EventMonitorDialog : Form
	{
		private IContainer components;

		private Button button_exit;

		private CheckBox checkBox_recoverStartup;

		private CheckBox checkBox_serviceStartup;

		private CheckBox checkBox_serviceShutdown;

		private CheckBox checkBox_userLogin;

 		private CheckBox checkBox_userLogout;
		
		private CheckBox checkBox_fileUploaded;

		private CheckBox checkBox_fileDownloaded;

		private CheckBox checkBox_serviceOnOffline;

		private CheckBox checkBox_ipAddressBlocked;

		private Label label_eventsToLog;
		
		/// <summary>
		/// A bordered panel one pixel high, used as a separator line above Exit.
		/// </summary>
		private Panel panel_decoration;

		private ICommonAccess mCommon;


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			button_exit = new Button();
			checkBox_recoverStartup = new CheckBox();
			checkBox_serviceStartup = new CheckBox();
			checkBox_serviceShutdown = new CheckBox();
			checkBox_userLogin = new CheckBox();
			checkBox_userLogout = new CheckBox();
			checkBox_fileUploaded = new CheckBox();
			checkBox_fileDownloaded = new CheckBox();
			checkBox_serviceOnOffline = new CheckBox();
			checkBox_ipAddressBlocked = new CheckBox();
			label_eventsToLog = new Label();
			panel_decoration = new Panel();
			SuspendLayout();
			button_exit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			button_exit.Location = new System.Drawing.Point(252, 279);
			button_exit.Name = "button_exit";
			button_exit.Size = new System.Drawing.Size(75, 23);
			button_exit.TabIndex = 0;
			button_exit.Text = "Exit";
			button_exit.UseVisualStyleBackColor = true;
			button_exit.Click += new System.EventHandler(button_exit_Click);
			checkBox_recoverStartup.AutoSize = true;
			checkBox_recoverStartup.Location = new System.Drawing.Point(99, 93);
			checkBox_recoverStartup.Name = "checkBox_recoverStartup";
			checkBox_recoverStartup.Size = new System.Drawing.Size(136, 17);
			checkBox_recoverStartup.TabIndex = 4;
			checkBox_recoverStartup.Text = "Service recover startup";
			checkBox_recoverStartup.UseVisualStyleBackColor = true;
			checkBox_serviceStartup.AutoSize = true;
			checkBox_serviceStartup.Location = new System.Drawing.Point(99, 47);
			checkBox_serviceStartup.Name = "checkBox_serviceStartup";
			checkBox_serviceStartup.Size = new System.Drawing.Size(97, 17);
			checkBox_serviceStartup.TabIndex = 2;
			checkBox_serviceStartup.Text = "Service startup";
			checkBox_serviceStartup.UseVisualStyleBackColor = true;
			checkBox_serviceShutdown.AutoSize = true;
			checkBox_serviceShutdown.Location = new System.Drawing.Point(99, 70);
			checkBox_serviceShutdown.Name = "checkBox_serviceShutdown";
			checkBox_serviceShutdown.Size = new System.Drawing.Size(111, 17);
			checkBox_serviceShutdown.TabIndex = 3;
			checkBox_serviceShutdown.Text = "Service shutdown";
			checkBox_serviceShutdown.UseVisualStyleBackColor = true;
			checkBox_userLogin.AutoSize = true;
			checkBox_userLogin.Location = new System.Drawing.Point(99, 116);
			checkBox_userLogin.Name = "checkBox_userLogin";
			checkBox_userLogin.Size = new System.Drawing.Size(73, 17);
			checkBox_userLogin.TabIndex = 5;
			checkBox_userLogin.Text = "User login";
			checkBox_userLogin.UseVisualStyleBackColor = true;
			checkBox_userLogout.AutoSize = true;
			checkBox_userLogout.Location = new System.Drawing.Point(99, 139);
			checkBox_userLogout.Name = "checkBox_userLogout";
			checkBox_userLogout.Size = new System.Drawing.Size(80, 17);
			checkBox_userLogout.TabIndex = 6;
			checkBox_userLogout.Text = "User logout";
			checkBox_userLogout.UseVisualStyleBackColor = true;
			checkBox_fileUploaded.AutoSize = true;
			checkBox_fileUploaded.Location = new System.Drawing.Point(99, 162);
			checkBox_fileUploaded.Name = "checkBox_fileUploaded";
			checkBox_fileUploaded.Size = new System.Drawing.Size(89, 17);
			checkBox_fileUploaded.TabIndex = 7;
			checkBox_fileUploaded.Text = "File uploaded";
			checkBox_fileUploaded.UseVisualStyleBackColor = true;
			checkBox_fileDownloaded.AutoSize = true;
			checkBox_fileDownloaded.Location = new System.Drawing.Point(99, 185);
			checkBox_fileDownloaded.Name = "checkBox_fileDownloaded";
			checkBox_fileDownloaded.Size = new System.Drawing.Size(103, 17);
			checkBox_fileDownloaded.TabIndex = 8;
			checkBox_fileDownloaded.Text = "File downloaded";
			checkBox_fileDownloaded.UseVisualStyleBackColor = true;
			checkBox_serviceOnOffline.AutoSize = true;
			checkBox_serviceOnOffline.Location = new System.Drawing.Point(99, 208);
			checkBox_serviceOnOffline.Name = "checkBox_serviceOnOffline";
			checkBox_serviceOnOffline.Size = new System.Drawing.Size(126, 17);
			checkBox_serviceOnOffline.TabIndex = 9;
			checkBox_serviceOnOffline.Text = "Service offline/online";
			checkBox_serviceOnOffline.UseVisualStyleBackColor = true;
			checkBox_ipAddressBlocked.AutoSize = true;
			checkBox_ipAddressBlocked.Location = new System.Drawing.Point(99, 231);
			checkBox_ipAddressBlocked.Name = "checkBox_ipAddressBlocked";
			checkBox_ipAddressBlocked.Size = new System.Drawing.Size(117, 17);
			checkBox_ipAddressBlocked.TabIndex = 10;
			checkBox_ipAddressBlocked.Text = "IP address blocked";
			checkBox_ipAddressBlocked.UseVisualStyleBackColor = true;
			label_eventsToLog.AutoSize = true;
			label_eventsToLog.Location = new System.Drawing.Point(14, 19);
			label_eventsToLog.Name = "label_eventsToLog";
			label_eventsToLog.Size = new System.Drawing.Size(179, 13);
			label_eventsToLog.TabIndex = 1;
			label_eventsToLog.Text = "Log the following event notifications ";
			panel_decoration.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			panel_decoration.BorderStyle = BorderStyle.FixedSingle;
			panel_decoration.Location = new System.Drawing.Point(12, 266);
			panel_decoration.Name = "panel_decoration";
			panel_decoration.Size = new System.Drawing.Size(315, 1);
			panel_decoration.TabIndex = 11;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(339, 314);
			Controls.Add(panel_decoration);
			Controls.Add(label_eventsToLog);
			Controls.Add(checkBox_ipAddressBlocked);
			Controls.Add(checkBox_serviceOnOffline);
			Controls.Add(checkBox_fileDownloaded);
			Controls.Add(checkBox_fileUploaded);
			Controls.Add(checkBox_userLogout);
			Controls.Add(checkBox_userLogin);
			Controls.Add(checkBox_serviceShutdown);
			Controls.Add(checkBox_serviceStartup);
			Controls.Add(checkBox_recoverStartup);
			Controls.Add(button_exit);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EventMonitorDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Event notification types";
			ResumeLayout(false);
			PerformLayout();
		}


	    /// <summary>
	    /// Hold the last location worked out by CenterToRange.
	    /// </summary>
	    private int mcx;

	    private int mcy;
	
		/**
		* Centers this window over on the range defined by two coordinate parameters
		* @param upperLeft the coordinate of the window's upper left
		* @param lowerRight the coordinate of the window's lower right
		*/ 
 	    public void CenterToRange( Point upperLeft, Point lowerRight )
		{
		   // Integer midpoint minus half the window size: corners (100,100) and (500,300) with a
		   // 300×200 window give (300−150, 200−100) = (150,100).
		   mcx = (( upperLeft.X + lowerRight.X) / 2 ) - (Size.Width / 2);
		   mcy = (( upperLeft.Y + lowerRight.Y) / 2 ) - (Size.Height / 2);
		   // Manual is needed, or the CenterParent set in InitializeComponent would replace this
		   // Location when the form is shown.
		   StartPosition = FormStartPosition.Manual;
		   Location = new Point(mcx, mcy);
		}

	public EventMonitorDialog(ICommonAccess Common)
	{
		// Must run first, because the checkbox fields are null until InitializeComponent creates
		// them.
		InitializeComponent();

		mCommon = Common;

		checkBox_serviceStartup.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_Startup);
		checkBox_serviceShutdown.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_Shutdown);
		checkBox_recoverStartup.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_RecoverStartup);
		checkBox_userLogin.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_UserLogin);
		checkBox_userLogout.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_UserLogout);
		checkBox_fileUploaded.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_FileUploaded);
		checkBox_fileDownloaded.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_FileDownloaded);
		// Only the ServiceOffline flag sets the combined checkbox; the stored ServiceResumed value
		// is never read.
		checkBox_serviceOnOffline.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_ServiceOffline);
		checkBox_ipAddressBlocked.Checked = mCommon.OBHMaster.get_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_IPAddressBlocked);
	}

	private void button_exit_Click(object sender, EventArgs e)
	{
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_Startup, checkBox_serviceStartup.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_Shutdown, checkBox_serviceShutdown.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_RecoverStartup, checkBox_recoverStartup.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_UserLogin, checkBox_userLogin.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_UserLogout, checkBox_userLogout.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_FileUploaded, checkBox_fileUploaded.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_FileDownloaded, checkBox_fileDownloaded.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_ServiceOffline, checkBox_serviceOnOffline.Checked);
		// The same checkbox is written to both offline and resumed, so after Exit the two flags
		// always match.
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_ServiceResumed, checkBox_serviceOnOffline.Checked);
		mCommon.OBHMaster.set_EventNotificationEnabled(VelneVik.EventNotificationId.ENID_IPAddressBlocked, checkBox_ipAddressBlocked.Checked);

		Close();
	}
}
}
