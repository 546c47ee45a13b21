/*
 * Fills the product panel and the status bar from the service object mOBH and the product strings
 * held by Utility. RefreshStatusBar wraps its work in Dispatcher.Invoke because the periodic timer
 * calls it from a worker thread. RefreshProductPanel touches controls directly, and every shown
 * caller runs it on the UI thread.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.XPath;
using System.Web;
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
        /// ##################
        /// # Window Methods #
        /// ##################

        /// <summary>
        /// RefreshProductPanel
        /// </summary>
        private void RefreshProductPanel()
        {
            textBlock_productName.Text = Utility.ProductShortName;
            textBlock_productVersion.Text = String.Format ("{0}: {1}", DraleFen.Resources.ProductResources.str_version, Utility.ProductVersion);
            textBlock_licensedTo.Text = String.Format ("{0}: {1}", DraleFen.Resources.ProductResources.str_licensed_to, (this.mOBH.IsAuthenticated) ? this.mOBH.Username : DraleFen.Resources.ProductResources.str_free_version);
        }

        /// <summary>
        /// RefreshStatusBar
        /// </summary>
        private void RefreshStatusBar()
        {
            this.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart (delegate {

                // The service counts as active only when it is neither paused nor offline.
                bool active = (this.mOBH.Paused == false && this.mOBH.Offline == false);

                Brush brush;
                // Red for inactive wins over the login state; when active, blue marks an
                // authenticated licence and green the free version.
                if (!active)
                    brush = new SolidColorBrush(Colors.Red);
                else if (this.mOBH.IsAuthenticated)
                    brush = new SolidColorBrush(Colors.Blue);
                else
                    brush = new SolidColorBrush(Colors.Green);
        
                this.statusblock_main.Text = (active) ? DraleFen.Resources.ProductResources.str_active : DraleFen.Resources.ProductResources.str_offline;
                this.statusblock_color.Background = brush;

                // str_seats_used is itself a format string, filled with the users in use as {0}
                // and the licensed seats as {1}.
                String userseats = String.Format (DraleFen.Resources.ProductResources.str_seats_used, this.mOBH.UserCount, this.mOBH.SeatCount);
                this.statusblock_product.Text = String.Format ("{0}, {1} {2}     ({3})", Utility.ProductShortName, DraleFen.Resources.ProductResources.str_version, Utility.ProductVersion, userseats);
           }));
        }
    }
}
