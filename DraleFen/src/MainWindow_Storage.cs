/*
 * Draws the storage-usage pie for one user and picks which user it shows by default.
 * getUserIndexToDisplay chooses an index for mCurrentUserIndex, and RefreshStoragePanel passes it
 * to drawStorageUsagePie. drawStorageUsagePie builds a wedge from the user's used and total
 * physical bytes and places it on the arc path laid over the ellipse.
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


using System.IO;

using DraleFen.Resources;

namespace DraleFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ICommonAccess
    {
        /// ##########################
        /// # Refresh Storage Panels #
        /// ##########################

        /// <summary>
        /// RefreshStoragePanel
        /// </summary>
        private void RefreshStoragePanel()
        {
            drawStorageUsagePie (this.mCurrentUserIndex);
        }


        /// <summary>
        /// drawStorageUsagePie
        /// </summary>
        private void drawStorageUsagePie (uint userIndex)
        {
            // If the service returns null for this index, the panel stays as it was.
            VelneVik.User u = this.mOBH.GetUserAtIndex (userIndex);
            
            if (u != null)
            {
                ulong totalBytes, usedBytes;
                u.GetPhysicalStorageStats (out totalBytes, out usedBytes);

                // A total of 0 is drawn as full. Example: 250 bytes used of 1000 gives 0.25, which
                // becomes 90 degrees below.
                double pc = (totalBytes == 0) ? 1.00 : (double) usedBytes / totalBytes;
                
                this.ellipse_storageUsage.Fill = new SolidColorBrush (Colors.MidnightBlue);
                System.Windows.Shapes.Path arcPath = this.arc_storageUsage;
                arcPath.Fill = System.Windows.Media.Brushes.DarkRed;
                arcPath.Stroke = System.Windows.Media.Brushes.Black;

                PathGeometry pathGeometry = new PathGeometry ();
                PathFigure myPathFigure = new PathFigure ();
                // The wedge starts at the centre (0,0), runs straight to (radius,0) and arcs
                // clockwise to the end angle. With WPF's y axis pointing down, 90 degrees ends at
                // (0, 62.5), straight below the centre.
                myPathFigure.StartPoint = new Point (0, 0);
                myPathFigure.IsClosed = true;

                double radius = 62.5;
                // A full circle would end the arc where it starts, and WPF draws no arc between
                // equal points, so a full (or overfull) pie stops just short of 360°.
                double degrees = Math.Min (pc * 360, 359.99);

                LineSegment myLineSegment = new LineSegment (new Point (radius, 0), true);
                ArcSegment myArcSegment = new ArcSegment ();
                // Sweeps of 180 degrees or more need the large arc, or WPF would take the short
                // way round between the same two points.
                myArcSegment.IsLargeArc = (degrees >= 180);
                myArcSegment.Point = new Point (Math.Cos (degrees*Math.PI/180)*radius, Math.Sin (degrees*Math.PI/180)*radius);
                myArcSegment.Size = new Size (radius, radius);
                myArcSegment.SweepDirection = SweepDirection.Clockwise;
                myPathFigure.Segments.Add (myLineSegment);
                myPathFigure.Segments.Add (myArcSegment);
                pathGeometry.Figures.Add (myPathFigure);

                arcPath.Data = pathGeometry;

                this.textBlock_userName.Text = u.FriendlyName;
            }
        }


        /// <summary>
        /// getUserIndexToDisplay
        /// </summary>
        private uint getUserIndexToDisplay ()
        {
            // Returns the index of the user with the highest used-to-total ratio, or 0 when there
            // is no service object or no ratio above 0; on a tie the earlier index stays because
            // the test is strict.
            uint retVal = 0;

            if (this.mOBH != null)
            {
                uint index = 0;
                double maxPercentage = 0.0;
                VelneVik.User u = null;

                while (index < mOBH.UserCount)
                {
                    u = this.mOBH.GetUserAtIndex (index);

                    ulong totalBytes, usedBytes;
                    u.GetPhysicalStorageStats (out totalBytes, out usedBytes);

                    if (u != null)
                    {
                        // With a total of 0, this double division gives Infinity when bytes are
                        // used, which beats any ratio, and NaN for 0 of 0, which never compares
                        // greater.
                        double pc = (double) usedBytes / totalBytes;
                
                        if (pc > maxPercentage)
                        {
                            maxPercentage = pc;
                            retVal = index;
                        }
                    }

                    index++;
                }
            }

            return retVal;
        }
    }
}
