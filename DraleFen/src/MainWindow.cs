/*
 * Defines the three row types the window binds into its history, user and sync-group lists. Each
 * row holds display values plus a Guid string naming the service object it mirrors. Each type
 * keeps a static GuidList of the ids already shown, which the refresh methods check to skip rows
 * already present and clear before a forced rebuild. Row identity is the Guid alone: DoesGuidMatch
 * and IsEqualTo ignore every other field.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;

using System.Windows;
using System.Windows.Controls;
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
        /// <summary>
        /// Definition of MainWindow::UserDataObject
        /// </summary>
	    public class UserDataObject
	    {
            public string Name { get; set; }
		    public DateTime Date { get; set; }
		    public String Size { get; set; }
            public String Guid { get; set; }
            public String Description { get; set; }
            /// <summary>
            /// Static, so one list is shared by every instance and every window. Keys are ids
            /// already in the collection, and every Add in the shown code stores true as the value.
            /// SortedList.Add throws ArgumentException on a key already present.
            /// </summary>
            public static System.Collections.Generic.SortedList<String,bool> GuidList = new SortedList<String,bool>();

            public bool DoesGuidMatch (String guid)
            {
                // String == is an ordinal, case-sensitive comparison.
                return guid == Guid;
            }

            /// <summary>
            /// Two rows with different names or dates but the same Guid count as equal; a null
            /// argument throws NullReferenceException.
            /// </summary>
            public bool IsEqualTo (UserDataObject ud)
            {
                return Guid == ud.Guid;
            }
        }

        /// <summary>
        /// Definition of MainWindow::HistoryDataObject
        /// </summary>
	    public class HistoryDataObject
	    {
            public string Description { get; set; }
            public string Type { get; set; }
		    public DateTime Date { get; set; }
            public String Guid { get; set; }
            public static System.Collections.Generic.SortedList<String,bool> GuidList = new SortedList<String,bool>();

            public bool DoesGuidMatch (String guid)
            {
                return guid == Guid;
            }

            public bool IsEqualTo (HistoryDataObject hd)
            {
                return Guid == hd.Guid;
            }
        }

        /// <summary>
        /// Definition of MainWindow::SyncGroupDataObject
        /// </summary>
        public class SyncGroupDataObject
        {
            public String Description { get; set; }
            public UInt32 UserCount { get; set; }
            public String Guid { get; set; }
            public static System.Collections.Generic.SortedList<String, bool> GuidList = new SortedList<String, bool>();

            public bool DoesGuidMatch (String guid)
            {
                return guid == Guid;
            }

            public bool IsEqualTo(SyncGroupDataObject gd)
            {
                return Guid == gd.Guid;
            }
        }
    }

}
