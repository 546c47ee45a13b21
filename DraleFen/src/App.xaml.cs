/*
 * Keeps a process-wide flag on the application class that any code can set and read through a
 * static property.
 */
using System.Windows;
using System.Windows.Forms;
using Settings = DraleFen.Properties.Settings;

namespace DraleFen
{
    public partial class App : System.Windows.Application
    {
        private static bool mbSystemShutdown;

        public static bool IsSystemShuttingDown
        {
            get { return mbSystemShutdown; }
            set { mbSystemShutdown = value; }
        }
    }
}
