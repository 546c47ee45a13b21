/*
 * Runs the periodic work of the timer set up in the constructor, on the timer's worker thread.
 * While the window is not minimized, each tick refreshes history and the status bar, and it may
 * move the pie to the fullest user.
 */
using System;

using System.Windows;
using System.Windows.Controls;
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
        /// ###################
        /// # Periodic events #
        /// ###################

        /// <summary>
        /// OnTimedEvent
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.mbDisplayFullStatus)
                {
                    // Stopped for the duration so slow service calls cannot overlap the next tick;
                    // it is switched back on after the catch, also when the work threw or was
                    // skipped.
                    this.mperiodicTimer.Enabled = false;

                    this.refreshHistoryList (false);
                    this.RefreshStatusBar ();

                    if (this.mbFreezeUserView == false)
                    {
                        long t = DateTime.Now.Ticks;
                        // mTimerMinimizedView doubles as the idle delay: 60000 ms is 600,000,000
                        // ticks, one minute after the last manual user change.
                        if (mlastAccessUserView == 0 || t > mlastAccessUserView + (MainWindow.mTimerMinimizedView * TimeSpan.TicksPerMillisecond))
                        {
                            this.mCurrentUserIndex = getUserIndexToDisplay ();

                            this.Dispatcher.Invoke (System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(delegate {
                                RefreshStoragePanel ();
                            }));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            this.mperiodicTimer.Enabled = true;
        }
    }
}
