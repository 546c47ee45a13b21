/*
 * Rebuilds or extends the three observable collections bound to the history, user and sync-group
 * lists from the service object mOBH. Each refresh runs its body through Dispatcher.Invoke so the
 * timer thread can call it, and walks the service's records in order. A row is added only when the
 * call is forced or its id is missing from that type's static GuidList; a forced call first clears
 * both the collection and GuidList. Incremental passes only add rows, so a listed entry keeps its
 * old values. Every exception inside a refresh is swallowed, keeping the rows added before it.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using System.Web;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Permissions;
using VelneVik;


using System.Threading;

using DraleFen.Resources;

namespace DraleFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ICommonAccess
    {
        /// ################
        /// # Refresh List #
        /// ################

        /// <summary>
        /// refreshHistoryList
        /// </summary>
        private void refreshHistoryList (bool bForce)
        {
            // Without force nothing runs unless the service reports new history, which keeps the
            // three-second timer tick cheap.
            if (bForce || this.mOBH.NewHistoryEventAvailable)
            {
                this.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate {
            
                    try
                    {
                        // Clearing GuidList together with the collection keeps the two in step, so
                        // the Add calls below meet no id left over from an earlier pass.
                        if (bForce)
                        {
                            this.mHistoryCollection.Clear ();
                            HistoryDataObject.GuidList.Clear ();
                        }

                        // One notification object is reused: each GetNextHistoryEvent call takes
                        // it back and the loop reads it afterwards, so its values go into a new
                        // row before the next call.
                        VelneVik.EventNotification e = new VelneVik.EventNotification();

                        // The search handle is closed in the finally below, also when the loop
                        // throws into the empty catch.
                        long eventSearchHandle = this.mOBH.OpenHistoryEventSearch();

                        try
                        {
                            // The search ends at the first notification whose IsValid is false.
                            while (true)
                            {
                                this.mOBH.GetNextHistoryEvent (eventSearchHandle, e);
                                if (!e.IsValid)
                                    break;

                                bool doAdd = false;

                                if (bForce)
                                    doAdd = true;

                                else
                                {
                                    if (!HistoryDataObject.GuidList.ContainsKey (e.Id)) doAdd = true;
                                }

                                if (doAdd)
                                {
                                    HistoryDataObject hd = new HistoryDataObject ();

                                    hd.Description = Utility.getEventString (e, true);
                                    hd.Type = Utility.getEventTypeString (e.Type);
                                    hd.Date = e.Date;
                                    hd.Guid = e.Id;
                                    // Each added event goes to the top, so the event the search
                                    // returns last ends up first in the list, and the new top row
                                    // is selected.
                                    this.mHistoryCollection.Insert (0, hd);

                                    // This Add throws on a repeated id, so a search returning the
                                    // same id twice ends the pass in the outer catch, after the
                                    // finally has closed the handle.
                                    HistoryDataObject.GuidList.Add (e.Id, true);

                                    this.button_delete_all_history.IsEnabled = true;
                                    this.listView_history.SelectedIndex = 0;

                                    HistoryDataObject oldest;
                                    // Trims from the bottom and clears each trimmed event on the
                                    // service side too, so the window never keeps more than
                                    // mMaxHistoryLimit rows; with the limit of 100, the 101st
                                    // insert removes the row at index 100.
                                    while (this.mHistoryCollection.Count > MainWindow.mMaxHistoryLimit)
                                    {
                                        oldest = this.mHistoryCollection[this.mHistoryCollection.Count - 1];
                                        this.mOBH.ClearHistoryEventId (oldest.Guid);
                                        HistoryDataObject.GuidList.Remove (oldest.Guid);
                                        this.mHistoryCollection.Remove (oldest);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            this.mOBH.CloseHistoryEventSearch (eventSearchHandle);
                        }

                        // Recomputed after the loop because the loop only ever switches the button
                        // on, never off.
                        this.button_delete_all_history.IsEnabled = (this.mHistoryCollection.Count != 0);
                    } 
                    catch (Exception)
                    {
                    }
                }));
            }
        }

        /// <summary>
        /// userSelected
        /// </summary>
        private void userSelected (bool bSelected)
        {
            this.button_editUser.IsEnabled = bSelected;
            this.button_viewUser.IsEnabled = bSelected;
            this.button_importUserData.IsEnabled = bSelected;
        }

        /// <summary>
        /// historyItemSelected
        /// </summary>
        private void historyItemSelected (bool bSelected)
        {
            this.button_delete_single_history.IsEnabled = bSelected;
        }

        /// <summary>
        /// syncGroupSelected
        /// </summary>
        private void syncGroupSelected (bool bSelected)
        {
            this.button_editSyncgroup.IsEnabled = bSelected;
        }

        /// <summary>
        /// refreshUserList
        /// </summary>
        private void refreshUserList (bool bForce)
        {
            // Same gate as the history list, using the service's user-update flag.
            if (bForce || this.mOBH.NewUserUpdateAvailable)
            {
                this.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate {
            
                    try
                    {
                        if (bForce)
                        {
                            this.mUserCollection.Clear ();
                            UserDataObject.GuidList.Clear ();
                            // Dropping the selection and disabling the user buttons first keeps
                            // them from acting on a row the clear has just removed.
                            this.listView_users.SelectedIndex = -1;
                            userSelected (false);
                        }

                        uint userIndex = 0;
                        
                        while (true)
                        {
                            // Users are read by index from 0 upward until the first one whose
                            // IsValid is false.
                            VelneVik.User u = this.mOBH.GetUserAtIndex (userIndex);
                            if (!u.IsValid)
                                break;

                            bool doAdd = false;

                            if (bForce)
                                doAdd = true;
                            
                            else
                            {
                                if (!UserDataObject.GuidList.ContainsKey (u.Id)) doAdd = true;
                            }

                            // Only UT_Archive users are listed. Other types are skipped and
                            // never enter GuidList, so every incremental pass examines them again.
                            if (doAdd && (u.UserType == VelneVik.UserType.UT_Archive))
                            {
                                UserDataObject ud = new UserDataObject ();

                                ud.Name = u.FriendlyName;
                                ud.Date = u.CreationDate;
                                ud.Guid = u.Id;
                                ud.Description = u.Description;

                                this.mUserCollection.Add (ud);

                                UserDataObject.GuidList.Add (u.Id, true);
                            }

                            userIndex++;
                        }
                    } 
                    catch (Exception)
                    {
                    }
                }));
            }
        }

        /// <summary>
        /// getUserCountInSyncGroup
        /// </summary>
        /// <returns></returns>
        private uint getUserCountInSyncGroup (VelneVik.SyncGroup group)
        {
            uint retVal = 0;
            // Counts down from UserCount, testing before the decrement so the unsigned index never
            // goes below zero. With UserCount 3 the loop reads indexes 2, 1 and 0; with UserCount
            // 0 it reads none and returns 0.
            uint userIndex = this.mOBH.UserCount;

            while (userIndex > 0)
            {
                userIndex--;
                VelneVik.User u = this.mOBH.GetUserAtIndex (userIndex);

                // Users that come back null or invalid are passed over without being counted.
                if (u != null && u.IsValid)
                {
                    if (u.SyncGroupId == group.Id)
                        retVal++;
                }
            }

            return retVal;
        }

        /// <summary>
        /// refreshSyncGroupList
        /// </summary>
        private void refreshSyncGroupList (bool bForce)
        {
            // No new-data flag is checked here, so every call walks all groups; unforced passes
            // still add only ids missing from GuidList.
            this.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate {
            
                try
                {
                    if (bForce)
                    {
                        this.mSyncGroupCollection.Clear ();
                        SyncGroupDataObject.GuidList.Clear ();
                        this.listView_syncgroups.SelectedIndex = -1;
                        syncGroupSelected (false);
                    }

                    uint groupIndex = 0;
                    
                    while (true)
                    {
                        // Unlike the user walk, this walk ends when the service returns null for
                        // an index.
                        VelneVik.SyncGroup g = this.mOBH.GetSyncGroupAtIndex (groupIndex);
                        
                        if (g == null)
                            break;

                        bool doAdd = false;

                        if (bForce)
                            doAdd = true;
                        
                        else
                        {
                            if (!SyncGroupDataObject.GuidList.ContainsKey (g.Id)) doAdd = true;
                        }

                        if (doAdd)
                        {
                            SyncGroupDataObject gd = new SyncGroupDataObject ();

                            gd.Description = g.FriendlyName;
                            // The member count is computed once, when the row is created; an
                            // incremental pass does not update it for groups already listed.
                            gd.UserCount = getUserCountInSyncGroup (g);
                            gd.Guid = g.Id;

                            this.mSyncGroupCollection.Add (gd);

                            SyncGroupDataObject.GuidList.Add (g.Id, true);
                        }

                        groupIndex++;
                    }
                } 
                catch (Exception)
                {
                }
            }));
        }
    }
}
