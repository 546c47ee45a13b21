/*
 * Holds the window's shared state and set-up: constants, the service object, the timer, the
 * storage-panel flags and index, and the three bound collections. The constructor restores saved
 * geometry and colours, creates the service object, and publishes product strings through Utility.
 * It then binds the collections, subscribes to service shutdown and starts the timer last. The
 * remaining members implement ICommonAccess and IWin32Window, letting dialogs and WinForms message
 * boxes reach the service and use this window as owner.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using System.Web;
using Microsoft.Win32;
using System.Security.Permissions;
using VelneVik;


using System.Collections.ObjectModel;
using System.Threading;
using System.Diagnostics;

using System.Windows.Interop;

using DraleFen.Properties;
using DraleFen.Resources;

namespace DraleFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ICommonAccess, System.Windows.Forms.IWin32Window
    {
        /// #############
        /// # Constants #
        /// #############
        private const int mMaxHistoryLimit = 100; // Maximum history items to display
        /// <summary>
        /// Values are in milliseconds; this one is the timer interval while the window is shown.
        /// </summary>
        private const int mTimerNormalView = 3000; // view user properties every X seconds
        /// <summary>
        /// Used both as the timer interval while minimized and as the idle delay before the timer
        /// moves the storage pie to another user.
        /// </summary>
        private const int mTimerMinimizedView = 60000; // view user properties every X seconds

        /// ############################
        /// # Private member variables #
        /// ############################
        private VelneVik.PELTEFENMaster mOBH = null;
        private System.Timers.Timer mperiodicTimer = null;
        private uint mCurrentUserIndex = 0; // currently displayed user in main window
        /// <summary>
        /// Held in DateTime ticks; 0 means the panel has not been touched yet.
        /// </summary>
        private long mlastAccessUserView = 0; // last activity in user storage panel
        /// <summary>
        /// True while a user viewer dialog opened from the storage panel is showing, which stops
        /// the timer from switching users.
        /// </summary>
        private bool mbFreezeUserView = false;
        /// <summary>
        /// False while minimized; the timer tick then does no work.
        /// </summary>
        private bool mbDisplayFullStatus = false;
        private ObservableCollection<UserDataObject> mUserCollection = null;
        private ObservableCollection<HistoryDataObject> mHistoryCollection = null;
        private ObservableCollection<SyncGroupDataObject> mSyncGroupCollection = null;

        /// ###############
        /// # Constructor #
        /// ###############

        /// <summary>
        /// MainWindow
        /// </summary>
        public MainWindow()
        {
            // Must run before the named controls below are used.
            InitializeComponent();

            // Restores the geometry SaveWindowSizeAndPosition stored, and the colour settings.
            this.Top = DraleFen.Properties.Settings.Default.MainWindowTop;
            this.Left = DraleFen.Properties.Settings.Default.MainWindowLeft;
            this.Height = DraleFen.Properties.Settings.Default.MainWindowHeight;
            this.Width = DraleFen.Properties.Settings.Default.MainWindowWidth;

            System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();
            // ConvertFromString throws on a colour string it cannot parse, which aborts
            // construction.
            System.Windows.Media.Brush listBrush = (System.Windows.Media.Brush) converter.ConvertFromString (DraleFen.Properties.Settings.Default.ColorListBox);
            this.listView_history.Background = listBrush;
            this.listView_users.Background = listBrush;
            this.listView_syncgroups.Background = listBrush;
            this.grid_homeInfo.Background = (System.Windows.Media.Brush) converter.ConvertFromString (DraleFen.Properties.Settings.Default.ColorStorageBackground);
            this.Background = (System.Windows.Media.Brush) converter.ConvertFromString (DraleFen.Properties.Settings.Default.ColorCommonBackground);

            // COM activation of the master service.
            this.mOBH = new VelneVik.PELTEFENMaster ();

            Utility.Common = this;
            Utility.ProductShortName = this.mOBH.GetProductInfo (ProductInfo.PI_Short_Name);
            Utility.ProductLongName = this.mOBH.GetProductInfo (ProductInfo.PI_Full_Name);
            Utility.ProductVersion = this.mOBH.GetProductInfo (ProductInfo.PI_Version_Number);
            Utility.ProductPurchaseUrl = this.mOBH.GetProductInfo (ProductInfo.PI_Purchase_Url);

            this.mHistoryCollection = new ObservableCollection<HistoryDataObject> ();
            this.mUserCollection = new ObservableCollection<UserDataObject> ();
            this.mSyncGroupCollection = new ObservableCollection<SyncGroupDataObject> ();
            this.listView_history.ItemsSource = this.mHistoryCollection;
            this.listView_users.ItemsSource = this.mUserCollection;
            this.listView_syncgroups.ItemsSource = this.mSyncGroupCollection;

            this.mOBH.ServiceShutdown += HandleServiceShutdown;

            // The timer is created and enabled last, after the service object and collections its
            // handler reads exist.
            this.mperiodicTimer = new System.Timers.Timer (MainWindow.mTimerNormalView);
            this.mperiodicTimer.Elapsed += OnTimedEvent;
            this.mbDisplayFullStatus = true;
            this.mperiodicTimer.Enabled = true;
        }

        /// ####################################
        /// # Common Interface implementations #
        /// ####################################
        public ObservableCollection<UserDataObject> UserCollection { get { return mUserCollection; }}
        public ObservableCollection<HistoryDataObject> HistoryCollection { get { return mHistoryCollection; }}
        public ObservableCollection<SyncGroupDataObject> SyncGroupCollection { get { return mSyncGroupCollection; }}
        public VelneVik.IOBHMaster OBHMaster { get { return this.mOBH; } }
        /// <summary>
        /// Both properties return the same object.
        /// </summary>
        public VelneVik.IOBHMaster PELTEFENMaster { get { return this.mOBH; } }

        public string TargetDiagnosticPath { get { return System.Environment.GetFolderPath (Environment.SpecialFolder.Desktop); } }

        public void OpenUrl (string url)
        {
            // Any failure to start the URL is swallowed silently.
            try
            {
                System.Diagnostics.Process.Start (url);
            }
            catch
            {}
        }

        public IntPtr Handle
        {
            // The handle WinForms calls such as MessageBoxEx.Show(this, ...) use for the owner;
            // WindowInteropHelper returns IntPtr.Zero until the window's native handle exists.
            get { WindowInteropHelper helper = new WindowInteropHelper (this); return helper.Handle; }
        }

    }
}
