/*
 * Hides the overflow grid that a ToolBar's default template shows, once the toolbar has loaded.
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
        /// ####################
        /// # Helper Functions #
        /// ####################

        /// <summary>
        /// ToolBar_Loaded
        /// </summary>
        private void ToolBar_Loaded (object sender, RoutedEventArgs e)
        {
            ToolBar toolBar = sender as ToolBar;
            // The sender must be a ToolBar, or toolBar is null and this line throws. FindName
            // searches the applied template, which is why this runs on Loaded; if the template has
            // no element of that name, nothing changes.
            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }
        }
    }

}
