/*
 * Lets the user pick a device on the local computer and import its data for one user, showing
 * progress in a status list with the newest line on top. On load it looks up the user by mUserId,
 * creates an ImportData object, rescans devices and fills the list view, and picking a row enables
 * the import button. Clicking the button starts an import from the selected device and starts the
 * 2-second timer. Each tick drains queued notifications into the list box and, once the import
 * state is no longer ID_Running, restores the controls. While mbRunning is set, the same button
 * asks before cancelling and the form refuses to close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelneVik;
using DraleFen;
using DraleFen.Resources;

namespace DraleFen
{
/**
* Implements a dialog box allowing local importing of EOW data.
*/
    public class DataImportDialog : Form
    {
       
       
       
       // Let's have setters/getters for this, because we'll actually wind up using it a number of times,
	   // in different places.
	   private string mUserId = "";
       
	 	/// <summary>
	 	/// Set UserId before the form is shown, because Load looks the user up by it and the import
	 	/// call passes it on.
	 	/// </summary>
	 	public string UserId
    	{
       		get { return mUserId; }
       		set { mUserId = value;  } 
    	}
	    private string mUsername = "";
       private ICommonAccess mCommon;
       private IContainer components;
       private ListBox listBox_importStatus;
       private Button button_copyToClipboard;
       private Label label_importableDevices;
       private Label label_importStatus;
       private ColumnHeader columnHeader_deviceName;
       private ColumnHeader columnHeader_deviceSize;
       private Button button_runImport;
       private ListView listView_importableDevices;
       private Timer timer_periodic;
       private ImportData mImportData;
       /// <summary>
       /// True from the import click until a timer tick sees the import stop; it puts the button in
       /// cancel mode and blocks closing.
       /// </summary>
       private bool mbRunning;

      public DataImportDialog(ICommonAccess Common)
      {
        mCommon = Common;
        InitializeComponent();
      }


		private void DataImportDialog_Load(Object sender, EventArgs e)
		{
			//Get our user's descriptive name so we can tell the user whose data we're importing
			User user = mCommon.OBHMaster.GetUserWithId(mUserId);
			// If no user matches, no devices are listed and the import button stays disabled, so
			// nothing can be started.
			if (user != null)
			{
				mUsername = user.FriendlyName;
				Text = "Importing data for "+mUsername;

				// Only a row selection turns the button back on.
				button_runImport.Enabled = false;
                
              	// First we list all the devices which can supply data from the local computer
	            // by creating an ImportData object. We'll call RescanDevices and
	            // enumerate the results.
	            mImportData = (ImportData) Activator.CreateInstance(Type.GetTypeFromCLSID(typeof(ImportDataClass).GUID));
	            if ( mImportData != null )
	            {
		            mImportData.RescanDevices();
               
		            // Counts down from DeviceCount, so with 3 devices the indices 2, 1 and 0 are
		            // added in that order; null devices are skipped.
		            int idx = mImportData.DeviceCount;
		            while ( idx > 0 )
		            {
			            idx--;
			            Device device = mImportData.GetDeviceAtIndex(idx);
			            if (device != null)
			            {
				            ListViewItem item = new ListViewItem();
				            item.Tag = device.Id;
				            // The import click reads the device id back from the selected item's
				            // Name.
				            item.Name = device.Id;
				            item.Text = device.FriendlyName;
				            item.SubItems.Add(Utility.FormatSize(device.TotalBytes));

				            listView_importableDevices.Items.Add(item);
            
			            }
		             }

                 // In WinForms a width of -2 sizes the last column to fill the rest of the list
                 // view's width.
                 listView_importableDevices.Columns[listView_importableDevices.Columns.Count -1].Width = -2;
				}
			}
		}

      
      /**
       * Called when the "import" button is clicked.
       */
      private void button_runImport_Click(object sender, EventArgs e)
      {
          // One button serves both to start and to cancel, and mbRunning chooses which.
          if (mbRunning)
          {
	         // The second button (No) is the default, so pressing Enter keeps the import running.
	         DialogResult result = MessageBoxEx.Show(
		         this,
		         ProductResources.str_verify_cancel,
		         ProductResources.str_verify,
		         MessageBoxButtons.YesNo,
		         MessageBoxIcon.Question,
		         MessageBoxDefaultButton.Button2);
	         if (result == DialogResult.Yes)
	         {
               // mbRunning stays true after cancelling; the controls reset only when a later tick
               // sees the state leave ID_Running.
               mImportData.Cancel();
               button_runImport.Enabled = false;
			}

		}else{

            // Set before the import starts, so a second click goes to the cancel branch and
            // closing is refused.
            mbRunning = true;
            listView_importableDevices.Enabled = false;
            button_runImport.Text = ProductResources.str_cancel;
				
			// SelectedItems[0] exists because the button is enabled only while a row is selected,
			// and MultiSelect is false.
			mImportData.ImportDataFromDevice(listView_importableDevices.SelectedItems[0].Name, mUserId);

			listBox_importStatus.Items.Insert(0, "Importing data for "+mUsername );
 			// The first tick comes 2000 ms after the import call returns.
 			timer_periodic.Start();
		}
	}
      
      
      
      
      
      
      private void button_copyToClipboard_Click(object sender, EventArgs e)
      {
         if ( listBox_importStatus.Items.Count > 0 )
         {
            StringBuilder sb = new StringBuilder("");
            for ( int X=0; X < listBox_importStatus.Items.Count; X++ )
            {
               // Lines are copied top to bottom, so newest first, each followed by CRLF.
               sb.Append(listBox_importStatus.Items[X].ToString() + "\r\n");
            }
            Clipboard.SetText(sb.ToString());
         }
      }

      private void listView_importableDevices_SelectedIndexChanged(object sender, EventArgs e)
      {
         button_runImport.Enabled = listView_importableDevices.SelectedItems.Count > 0;
      }



      
      /**
       * Called when we need to break and pump our queue of import notifications into
       * the status list box. 
       */ 
		private void pumpImportNotifications()
	    {
		    DataImportNotification notification = null;
		    // Drains the queue until it is empty. An invalid notification is discarded and the
		    // rest are still read, as the final pass has no next tick.
		    for ( ; ; )
		    {
			    notification = mImportData.PopNextImportNotification();
                // Make sure it's valid
			    if ( notification == null )
				    break;
			    if ( !notification.IsValid )
				    continue;

			    // Inserting each line at index 0 means that if A is popped before B, B shows above
			    // A.
			    listBox_importStatus.Items.Insert(0, Utility.FormatDataImportString(notification));

		    }
	    }
    
    

		private void timer_periodic_Tick(object sender, EventArgs e)
	    {
		    // Stopping first keeps ticks from stacking up while the list is being filled; the
		    // timer restarts only while the import is running.
		    timer_periodic.Stop();

		    if ( mImportData.ImportState == ImportDataState.ID_Running )
		    {
			    pumpImportNotifications();

			    timer_periodic.Start();
		    }else{
			    // A final drain picks up notifications queued as the import finished.
			    pumpImportNotifications();

			    listView_importableDevices.Enabled = true;
			    // Clearing the selection leaves the button disabled until the user picks a device
			    // again.
			    listView_importableDevices.SelectedItems.Clear();
			    button_runImport.Enabled = false;

			    mbRunning = false;
			    button_runImport.Text = "import";
		    }
	    }

        private void DataImportDialog_Resize(object sender, EventArgs e)
        {

            // We force the file names to resize properly when the list box is resized, so the full
            // name of the file is always visible.
            listView_importableDevices.Columns[listView_importableDevices.Columns.Count -1].Width = -2;

        }

		private void DataImportDialog_FormClosing(Object sender, FormClosingEventArgs e)
		{
			if (mbRunning) 
			{
				// Every way of closing, the close box included, is refused until a tick has
				// cleared mbRunning.
				e.Cancel = true;
			}

		}

    
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			components = new System.ComponentModel.Container();
			listBox_importStatus = new System.Windows.Forms.ListBox();
			button_copyToClipboard = new System.Windows.Forms.Button();
			label_importableDevices = new System.Windows.Forms.Label();
			label_importStatus = new System.Windows.Forms.Label();
			button_runImport = new System.Windows.Forms.Button();
			listView_importableDevices = new System.Windows.Forms.ListView();
			columnHeader_deviceName = new System.Windows.Forms.ColumnHeader();
			columnHeader_deviceSize = new System.Windows.Forms.ColumnHeader();
			timer_periodic = new System.Windows.Forms.Timer(components);
			this.SuspendLayout();
			//
			// listBox_importStatus
			//
			this.listBox_importStatus.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.listBox_importStatus.FormattingEnabled = true;
			this.listBox_importStatus.Location = new System.Drawing.Point(13, 206);
			this.listBox_importStatus.Name = "listBox_importStatus";
			this.listBox_importStatus.Size = new System.Drawing.Size(459, 160);
			this.listBox_importStatus.TabIndex = 4;
			//
			// button_copyToClipboard
			//
			this.button_copyToClipboard.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button_copyToClipboard.Location = new System.Drawing.Point(364, 377);
			this.button_copyToClipboard.Name = "button_copyToClipboard";
			this.button_copyToClipboard.Size = new System.Drawing.Size(108, 23);
			this.button_copyToClipboard.TabIndex = 0;
			this.button_copyToClipboard.Text = "Copy to clipboard";
			this.button_copyToClipboard.UseVisualStyleBackColor = true;
			this.button_copyToClipboard.Click += new System.EventHandler(this.button_copyToClipboard_Click);
			//
			// label_importableDevices
			//
			this.label_importableDevices.AutoSize = true;
			this.label_importableDevices.Location = new System.Drawing.Point(10, 15);
			this.label_importableDevices.Name = "label_importableDevices";
			this.label_importableDevices.Size = new System.Drawing.Size(209, 13);
			this.label_importableDevices.TabIndex = 1;
			this.label_importableDevices.Text = "Select the device containing data to import";
			//
			// label_importStatus
			//
			this.label_importStatus.AutoSize = true;
			this.label_importStatus.Location = new System.Drawing.Point(10, 189);
			this.label_importStatus.Name = "label_importStatus";
			this.label_importStatus.Size = new System.Drawing.Size(37, 13);
			this.label_importStatus.TabIndex = 3;
			this.label_importStatus.Text = "Status";
			//
			// button_runImport
			//
			this.button_runImport.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.button_runImport.Enabled = false;
			this.button_runImport.Location = new System.Drawing.Point(364, 175);
			this.button_runImport.Name = "button_runImport";
			this.button_runImport.Size = new System.Drawing.Size(108, 23);
			this.button_runImport.TabIndex = 5;
			this.button_runImport.Text = "Import data";
			this.button_runImport.UseVisualStyleBackColor = true;
			this.button_runImport.Click += new System.EventHandler(this.button_runImport_Click);
			//
			// listView_importableDevices
			//
			this.listView_importableDevices.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.listView_importableDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader_deviceName,
			this.columnHeader_deviceSize});
			this.listView_importableDevices.FullRowSelect = true;
			this.listView_importableDevices.Location = new System.Drawing.Point(13, 32);
			this.listView_importableDevices.MultiSelect = false;
			this.listView_importableDevices.Name = "listView_importableDevices";
			this.listView_importableDevices.Size = new System.Drawing.Size(459, 134);
			this.listView_importableDevices.TabIndex = 2;
			this.listView_importableDevices.UseCompatibleStateImageBehavior = false;
			this.listView_importableDevices.View = System.Windows.Forms.View.Details;
			this.listView_importableDevices.SelectedIndexChanged += new System.EventHandler(this.listView_importableDevices_SelectedIndexChanged);
			//
			// columnHeader_deviceName
			//
			this.columnHeader_deviceName.Text = "Device name";
			this.columnHeader_deviceName.Width = 292;
			//
			// columnHeader_deviceSize
			//
			this.columnHeader_deviceSize.Text = "Total space";
			this.columnHeader_deviceSize.Width = 115;
			//
			// timer_periodic
			//
			this.timer_periodic.Interval = 2000;
			this.timer_periodic.Tick += new System.EventHandler(this.timer_periodic_Tick);
			//
			// DataImportDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 412);
			this.Controls.Add(this.listView_importableDevices);
			this.Controls.Add(this.button_runImport);
			this.Controls.Add(this.label_importStatus);
			this.Controls.Add(this.label_importableDevices);
			this.Controls.Add(this.button_copyToClipboard);
			this.Controls.Add(this.listBox_importStatus);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 450);
			this.Name = "DataImportDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data import";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataImportDialog_FormClosing);
			this.Load += new System.EventHandler(this.DataImportDialog_Load);
			this.Resize += new System.EventHandler(this.DataImportDialog_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    #endregion
  }
}
