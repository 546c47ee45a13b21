/*
 * Stores the window's position and size in the application settings, which the MainWindow
 * constructor reads back at start-up.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.XPath;
using System.Web;
using Microsoft.Win32;
using System.Security.Permissions;
using VelneVik;



using DraleFen.Resources;

namespace DraleFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ICommonAccess
    {
        /// #################
        /// # Save Settings #
        /// #################

        /// <summary>
        /// SaveWindowSizeAndPosition
        /// </summary>
        private void SaveWindowSizeAndPosition()
        {
            // A minimized window is skipped, so the stored geometry stays that of the last
            // non-minimized state.
            if (this.WindowState != WindowState.Minimized)
            {
                DraleFen.Properties.Settings.Default.MainWindowTop    = this.Top;
                DraleFen.Properties.Settings.Default.MainWindowLeft   = this.Left;
                DraleFen.Properties.Settings.Default.MainWindowHeight = this.Height;
                DraleFen.Properties.Settings.Default.MainWindowWidth  = this.Width;            
                // Save writes the values out; without it they would stay only in memory.
                DraleFen.Properties.Settings.Default.Save();
            }
        }
    }
}
