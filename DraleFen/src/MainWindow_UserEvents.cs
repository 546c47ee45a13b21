/*
 * Handles the window's events: start-up refresh, minimizing, the storage panel's user navigation,
 * dialogs for users and sync groups, history deletion, clipboard export and the first-run checks.
 * Dialogs run modally, and where they report a change a forced list refresh follows. The
 * storage-panel handlers set mlastAccessUserView or mbFreezeUserView so the timer does not switch
 * users while someone is using the panel. Service shutdown and failed start-up checks end the
 * process with exit codes 1, 3 and 4.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceProcess;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.XPath;
using System.Web;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Permissions;
using VelneVik;


using System.Windows.Forms;

using DraleFen.Resources;
using DraleFen.Properties;

namespace DraleFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ICommonAccess
    {
        /// #################
        /// # Window Events #
        /// #################

        /// <summary>
        /// Window_Loaded
        /// </summary>
        private void Window_Loaded (object sender, RoutedEventArgs e)
        {
            // Forced refreshes build all three lists from scratch. historyItemSelected(false) runs
            // after them, so the single-delete button starts disabled whatever the history refresh
            // selected.
            refreshHistoryList (true);
            refreshUserList (true);
            refreshSyncGroupList (true);
            this.historyItemSelected (false);

            RefreshStoragePanel ();
            RefreshProductPanel ();
            RefreshStatusBar ();
        }

        /// <summary>
        /// Window_StateChanged
        /// </summary>
        private void Window_StateChanged (object sender, EventArgs e)
        {
            // Minimizing slows the timer to once a minute and turns its work off, and returning to
            // Normal restores the three-second cycle. Maximized matches neither branch, so the
            // timer keeps its current interval and mode.
            if (this.WindowState == WindowState.Minimized)
            {
                this.mbDisplayFullStatus = false;
                this.mperiodicTimer.Interval = MainWindow.mTimerMinimizedView;
                this.mperiodicTimer.Enabled = true;
            }
            else if (this.WindowState == WindowState.Normal)
            {
                this.mbDisplayFullStatus = true;
                this.mperiodicTimer.Interval = MainWindow.mTimerNormalView;
                this.mperiodicTimer.Enabled = true;
            }
        }


        /// <summary>
        /// showUserProperties
        /// </summary>
        private void showUserProperties ()
        {
            // Shows the user the storage pie currently displays, chosen by index, not the user
            // selected in the list.
            VelneVik.User u = this.mOBH.GetUserAtIndex (this.mCurrentUserIndex);
            
            if (u != null)
            {
                // The freeze covers the modal dialog. The timestamp set after it makes the timer
                // wait a full minute before moving the pie to another user.
                this.mbFreezeUserView = true;

                UserViewerDialog p = new UserViewerDialog (this);
                p.UserId = u.Id;
                p.ShowDialog ();

                mlastAccessUserView = DateTime.Now.Ticks;
                this.mbFreezeUserView = false;

                // Only a reported change triggers the forced rebuild, which also drops the users
                // list selection.
                if (p.WasUserObjectUpdated)
                    this.refreshUserList (true);

            }
        }

        /// <summary>
        /// ellipse_storageUsage_MouseUp
        /// </summary>
        private void ellipse_storageUsage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            showUserProperties ();
	    }

        /// <summary>
        /// button_userName_Click
        /// </summary>
        private void button_userName_Click (object sender, RoutedEventArgs e)
        {
            showUserProperties ();
        }

        /// <summary>
        /// button_nextUser_Click
        /// </summary>
 	    private void button_nextUser_Click(object sender, RoutedEventArgs e)
	    {	
            // Any manual move restarts the one-minute idle delay that the timer checks.
            this.mlastAccessUserView = DateTime.Now.Ticks;

            if (this.mOBH != null)
            {
                this.mCurrentUserIndex++;

                // Wraps past the end: with UserCount 3, index 2 moves to 3 and then back to 0.
                if (this.mCurrentUserIndex >= this.mOBH.UserCount)
                    this.mCurrentUserIndex = 0;

                drawStorageUsagePie (this.mCurrentUserIndex);
            }
        }

        /// <summary>
        /// button_previousUser_Click
        /// </summary>
 	    private void button_previousUser_Click(object sender, RoutedEventArgs e)
	    {
            this.mlastAccessUserView = DateTime.Now.Ticks;

            if (this.mOBH != null)
            {
                // Wraps before the start: with UserCount 3, index 0 becomes 3 and then 2. With
                // UserCount 0, the unsigned decrement wraps to uint.MaxValue.
                if (this.mCurrentUserIndex == 0)
                    this.mCurrentUserIndex = this.mOBH.UserCount;

                this.mCurrentUserIndex--;
                    
                drawStorageUsagePie (this.mCurrentUserIndex);
            }
        }

        /// <summary>
        /// Window_SizeChanged
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Saves on every size change; SaveWindowSizeAndPosition itself skips the minimized
            // state.
            this.SaveWindowSizeAndPosition ();
        }

        /// <summary>
        /// Saves on every move as well, so dragging the window writes the settings repeatedly.
        /// </summary>
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            this.SaveWindowSizeAndPosition ();
        }

        /// <summary>
        /// HandleServiceShutdown
        /// </summary>
        private void HandleServiceShutdown ()
        {
            // Raised by the service object; the flag is set before the process ends with exit code
            // 1.
            App.IsSystemShuttingDown = true;
            System.Environment.Exit (1);        
        }

        /// <summary>
        /// Window_Closing
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
	    }

        /// <summary>
        /// Button_Click_Create_User
        /// </summary>
	    private void Button_Click_Create_User (object sender, RoutedEventArgs e)
	    {
            // No UserObject is set here, unlike the edit handler below; the list is rebuilt only
            // when the dialog reports a change.
            UserSettingsDialog usd = new UserSettingsDialog (this);
            usd.ShowDialog ();

            if (usd.WasUserObjectUpdated)
                this.refreshUserList (true);

        }

        /// <summary>
        /// Button_Click_Edit_User
        /// </summary>
	    private void Button_Click_Edit_User (object sender, RoutedEventArgs e)
	    {
            // Nothing happens without a selected row; the user buttons are disabled in that state
            // anyway.
            if (this.listView_users.SelectedItem != null)
            {
                // The row holds only display values, so the live user is fetched from the service
                // by its Guid, and a row whose user no longer exists opens no dialog. The as cast
                // relies on the list holding only UserDataObject rows.
                String guid = (this.listView_users.SelectedItem as UserDataObject).Guid;
                VelneVik.User u = this.mOBH.GetUserWithId (guid);

                if (u != null)
                {
                    UserSettingsDialog usd = new UserSettingsDialog (this);
                    usd.UserObject = u;
                    usd.ShowDialog ();

                    if (usd.WasUserObjectUpdated)
                        this.refreshUserList (true);
                }
            }
        }


        /// <summary>
        /// viewUser
        /// </summary>
        private void viewUser ()
        {
            if (this.listView_users.SelectedItem != null)
            {
                String guid = (this.listView_users.SelectedItem as UserDataObject).Guid;
                VelneVik.User u = this.mOBH.GetUserWithId (guid);

                if (u != null)
                {
                    UserViewerDialog uvd = new UserViewerDialog (this);
                    // The viewer takes the id rather than the user fetched above; that lookup only
                    // confirms the user still exists.
                    uvd.UserId = guid;
                    uvd.ShowDialog ();

                    if (uvd.WasUserObjectUpdated)
                        this.refreshUserList (true);
                }
            }
        }

        /// <summary>
        /// Button_Click_View_User
        /// </summary>
	    private void Button_Click_View_User (object sender, RoutedEventArgs e)
	    {
            this.viewUser ();
        }


        /// <summary>
        /// Button_Click_Import_User_Data
        /// </summary>
	    private void Button_Click_Import_User_Data (object sender, RoutedEventArgs e)
	    {
            if (this.listView_users.SelectedItem != null)
            {
                String guid = (this.listView_users.SelectedItem as UserDataObject).Guid;
                VelneVik.User u = this.mOBH.GetUserWithId (guid);

                if (u != null)
                {
                    DataImportDialog did = new DataImportDialog (this);
                    did.UserId = guid;
                    // No refresh follows the import dialog.
                    did.ShowDialog ();
                }
            }
        }
        
        /// <summary>
        /// Button_Click_Create_Syncgroup
        /// </summary>
	    private void Button_Click_Create_Syncgroup (object sender, RoutedEventArgs e)
	    {
            CreateSyncGroupDialog csd = new CreateSyncGroupDialog (this);
            csd.ShowDialog ();

            // A new group goes straight into the edit dialog, and the list is rebuilt whether or
            // not that edit changed anything.
            if (csd.DidCreateNewGroup)
            {
                EditSyncGroupDialog esd = new EditSyncGroupDialog (this, csd.NewGroup);
                esd.ShowDialog ();
 
                this.refreshSyncGroupList (true);
            }
        }

        /// <summary>
        /// editSyncGroup
        /// </summary>
        private void editSyncGroup ()
        {
            if (this.listView_syncgroups.SelectedItem != null)
            {
                String guid = (this.listView_syncgroups.SelectedItem as SyncGroupDataObject).Guid;
                // Same lookup-by-Guid pattern as the user handlers, against the service's sync
                // groups.
                VelneVik.SyncGroup g = this.mOBH.GetSyncGroupWithId (guid);

                if (g != null)
                {
                    EditSyncGroupDialog esd = new EditSyncGroupDialog (this, g);
                    esd.ShowDialog ();

                    if (esd.WasGroupUpdated)
                        this.refreshSyncGroupList (true);
                }
            }
        }

        /// <summary>
        /// Button_Click_Edit_Syncgroup
        /// </summary>
 	    private void Button_Click_Edit_Syncgroup (object sender, RoutedEventArgs e)
	    {
            this.editSyncGroup ();
        }
        
        /// <summary>
        /// button_activateProduct_Click
        /// </summary>
        private void button_activateProduct_Click (object sender, RoutedEventArgs e)
        {
            LoginDialog bdlg = new LoginDialog (this);
            bdlg.ShowDialog ();
            // Logging in may change the licence state, so both panels are redrawn.
            RefreshProductPanel ();
            RefreshStatusBar ();
        }

        /// <summary>
        /// listView_users_SelectionChanged
        /// </summary>
	    private void listView_users_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	    {
            // SelectedIndex is -1 when nothing is selected, which disables the user buttons.
            this.userSelected (this.listView_users.SelectedIndex != -1);
        }

        /// <summary>
        /// listView_syncgroup_SelectionChanged
        /// </summary>
	    private void listView_syncgroup_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	    {
            this.syncGroupSelected (this.listView_syncgroups.SelectedIndex != -1);
        }

        /// <summary>
        /// Button_Click_Options
        /// </summary>
        private void Button_Click_Options (object sender, RoutedEventArgs e)
        {
            MoreOptionsDialog dlg = new MoreOptionsDialog (this);
            dlg.ShowDialog (); 
            // Options may change product or status details, so both panels are redrawn after the
            // dialog closes.
            RefreshProductPanel ();
            RefreshStatusBar ();
        }

        /// <summary>
        /// Button_Click_Delete_All
        /// </summary>
        private void Button_Click_Delete_All (object sender, RoutedEventArgs e)
        {
            // MessageBoxEx takes this window as owner through its IWin32Window handle. Button2
            // (No) is the default, so pressing Enter keeps the history.
            System.Windows.Forms.DialogResult res = MessageBoxEx.Show (this, 
                DraleFen.Resources.ProductResources.str_prompt_delete_all_history, 
                DraleFen.Resources.ProductResources.str_verify, 
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);        
            
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                this.button_delete_all_history.IsEnabled = false;
                this.button_delete_single_history.IsEnabled = false;

                // Clears the service's history first, then the rows shown; the buttons were
                // switched off above because the list is about to be empty.
                this.mOBH.ClearAllHistoryEvents ();
                this.mHistoryCollection.Clear();
            }
        }

        /// <summary>
        /// Button_Click_Delete_Item
        /// </summary>
        private void Button_Click_Delete_Item (object sender, RoutedEventArgs e)
        {
            // The first selected index is kept so the selection can return to near where it was
            // after deletion.
            int index = this.listView_history.SelectedIndex;

            // Runs backwards because removing a row from the collection also drops it from
            // SelectedItems, and a forward loop would skip entries.
            for (int i = this.listView_history.SelectedItems.Count - 1; i >= 0; i--) 
            {
                HistoryDataObject hdo = (HistoryDataObject) (this.listView_history.SelectedItems[i]);
                this.mOBH.ClearHistoryEventId (hdo.Guid);
                this.mHistoryCollection.Remove (hdo);
            }

            if (this.mHistoryCollection.Count == 0)
            {
                this.button_delete_all_history.IsEnabled = false;
                this.button_delete_single_history.IsEnabled = false;
            }
            else
            {
                // Clamps to the new last row: with 5 rows, deleting the selected last row at index
                // 4 leaves 4 rows, so index 4 becomes 3. With nothing selected, the index stays -1
                // and the list stays unselected.
                if (index >= (this.listView_history.Items.Count-1))
                    index = this.listView_history.Items.Count-1;

                this.listView_history.SelectedIndex = index;
            }
        }        

        /// <summary>
        /// Button_Click_Copy_To_Clipboard
        /// </summary>
 	    private void Button_Click_Copy_To_Clipboard (object sender, RoutedEventArgs e)
	    {
            StringBuilder builder = new StringBuilder ();

            foreach (HistoryDataObject h in this.mHistoryCollection)
            {
                // One tab-separated line per row, ending in CRLF, in display order, so the newest
                // history entry comes first.
                builder.Append (String.Format ("{0}\t{1}\t{2}\t{3}\r\n", 
                    h.Type, 
                    h.Date.ToShortDateString(), 
                    h.Date.ToShortTimeString(), 
                    h.Description));
            }

            // Clipboard.SetText replaces whatever the clipboard held.
            System.Windows.Clipboard.SetText (builder.ToString ());
	    }

        /// <summary>
        /// Button_Click_Copy_Users_To_Clipboard
        /// </summary>
 	    private void Button_Click_Copy_Users_To_Clipboard (object sender, RoutedEventArgs e)
        {
            // The header pairs two resource strings with a space in one cell for each storage and
            // bandwidth column, so its 17 strings make 11 cells, matching the 11 fields of each
            // user line.
            StringBuilder builder = new StringBuilder ();

            // add header
            builder.Append (String.Format ("{0}\t{1}\t{2}\t{3}\t{4} {5}\t{6} {7}\t{8} {9}\t{10} {11}\t{12} {13}\t{14} {15}\t{16}\r\n", 
                DraleFen.Resources.ProductResources.str_username,
                DraleFen.Resources.ProductResources.str_user_id,
                DraleFen.Resources.ProductResources.str_access_id,
                DraleFen.Resources.ProductResources.str_user_description,
                DraleFen.Resources.ProductResources.str_storage, DraleFen.Resources.ProductResources.str_limit,
                DraleFen.Resources.ProductResources.str_storage, DraleFen.Resources.ProductResources.str_available,
                DraleFen.Resources.ProductResources.str_storage, DraleFen.Resources.ProductResources.str_used,
                DraleFen.Resources.ProductResources.str_bandwidth, DraleFen.Resources.ProductResources.str_limit,
                DraleFen.Resources.ProductResources.str_bandwidth, DraleFen.Resources.ProductResources.str_available,
                DraleFen.Resources.ProductResources.str_bandwidth, DraleFen.Resources.ProductResources.str_used,
                DraleFen.Resources.ProductResources.str_storage_folder
                ));

            foreach (UserDataObject h in this.mUserCollection)
            {
                // Each row's user is fetched again by Guid so the export shows current values;
                // users no longer found are left out.
                VelneVik.User u = OBHMaster.GetUserWithId (h.Guid);

                if (u != null)
                {
                    // A limit of 0 is written as str_none. With no bandwidth limit, the available
                    // bandwidth is written as str_not_applicable instead of a size.
                    builder.Append (String.Format ("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\r\n", 
                        u.FriendlyName,
                        u.Id,
                        u.AccessId,
                        u.Description,
                        (u.StorageLimit == 0) ? DraleFen.Resources.ProductResources.str_none : Utility.FormatSize (u.StorageLimit),
                        Utility.FormatSize (u.StorageAvailable), 
                        Utility.FormatSize (u.StorageUsed),
                        (u.BandwidthLimit == 0) ? DraleFen.Resources.ProductResources.str_none : Utility.FormatSize (u.BandwidthLimit),
                        (u.BandwidthLimit == 0) ? DraleFen.Resources.ProductResources.str_not_applicable : Utility.FormatSize (u.BandwidthAvailable), 
                        Utility.FormatSize (u.BandwidthUsed),
                        u.StorageFolder)
                    );
                }
            }

            System.Windows.Clipboard.SetText (builder.ToString ());
        }

        /// <summary>
        /// Button_Click_Copy_Syncgroups_To_Clipboard
        /// </summary>
	    private void Button_Click_Copy_Syncgroups_To_Clipboard(object sender, RoutedEventArgs e)
	    {
            StringBuilder builder = new StringBuilder();

            // add header
            builder.Append(String.Format("{0}\t{1}\r\n",
                DraleFen.Resources.ProductResources.str_group_name,
                DraleFen.Resources.ProductResources.str_user_count));

            foreach (SyncGroupDataObject h in this.mSyncGroupCollection)
            {
                // UserCount is the value stored when the row was built, not a fresh count.
                builder.Append(String.Format("{0}\t{1}\r\n",
                    h.Description,
                    h.UserCount));
            }

            System.Windows.Clipboard.SetText (builder.ToString ());
	    }
 
        /// <summary>
        /// listView_history_SelectionChanged
        /// </summary>
	    private void listView_history_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	    {
            // Keeps the single-delete button in step with the selection, including after
            // Button_Click_Delete_Item moves it.
            this.historyItemSelected (this.listView_history.SelectedIndex != -1);
        }

        /// <summary>
        /// listView_users_MouseDoubleClick
        /// </summary>
	    private void listView_users_MouseDoubleClick(object sender, MouseButtonEventArgs e)
	    {
            // Double-clicking acts on the current selection; with nothing selected, viewUser does
            // nothing.
            viewUser ();
        }

        /// <summary>
        /// listView_syncgroup_MouseDoubleClick
        /// </summary>
	    private void listView_syncgroup_MouseDoubleClick(object sender, MouseButtonEventArgs e)
	    {
            // Same as the edit button: acts on the selected group, if any, and rebuilds only on a
            // reported change.
            editSyncGroup ();
        }

        /// <summary>
        /// Window_ContentRendered
        /// </summary>
	    private void Window_ContentRendered(object sender, EventArgs e)
	    {
            // Prompt for login in the first run only
            if (this.mOBH.HostName.Length == 0)
            {
                LoginDialog loginDlg = new LoginDialog(this);
                loginDlg.ShowDialog();

                // Both panels are redrawn because the login may have changed the authentication
                // state.
                this.RefreshStatusBar();
                this.RefreshProductPanel();
            }

            bool webServerInstalled = true;

            try
            {
                // Constructing and querying the update dialog is what probes the web server, and
                // any exception from it, whatever its cause, is treated as no web server.
                UpdateWebServiceDialog wsd = new UpdateWebServiceDialog();

                if (!wsd.isConfiguredWithLatestUpdates)
                {
                    wsd.PromptUser();

                    // Exit code 3 covers both an incompatible web service here and a missing one
                    // below.
                    if (wsd.forceExit)
                    {
                        // OBH webserver is incompatible or not available
                        System.Environment.Exit(3);
                    }
                }
            }
            catch (Exception)
            {
                // IIS is not installed, so Web Deploy is not available.
                webServerInstalled = false;
            }

            if (webServerInstalled == false)
            {
                MessageBoxEx.Show(this, 
                    String.Format("The Microsoft IIS web services are required to run this software but not installed on this system.  Please install the IIS services and re-start this software.  You may refer to appendix A of the {0} users manual for help installing IIS", Utility.ProductShortName), 
                    DraleFen.Resources.ProductResources.str_error, 
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);

                // OBH webserver is incompatible or not available
                System.Environment.Exit(3);
            }


            // Checked again after the login dialog, so a login that filled in the host name and
            // URL skips configuration.
            if (this.mOBH.HostName.Length == 0 || this.mOBH.HostUrl.Length == 0)
            {
                ConfigurationDialog configDlg = new ConfigurationDialog(this);
                configDlg.ShowDialog();

                // Cancelling configuration ends the process with code 4; otherwise the service is
                // told to FlushSettings.
                if (configDlg.WasCancelled)
                {
                    System.Environment.Exit(4);
                }
                else
                {
                    this.mOBH.FlushSettings();
                }
            }
	    }
    }
}
