/*
 * Installs or updates a web application on the local IIS server and shows each step in a
 * timestamped list. The constructor records whether the W3SVC service is running, picks a default
 * started site and its physical path, and reads the installed version from a version file beside
 * the application. PromptUser shows a notify dialog first and, unless that dialog requests a
 * forced exit, shows this form modally. Showing the form fires its Load handler, which starts a
 * background worker that extracts the bundled zip into the site folder. When the application pool
 * is new, the worker also configures it, creates the web application and commits the changes
 * through the same ServerManager the constructor used.
 */
using Microsoft.Web.Administration;
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using System.ServiceProcess;




namespace DraleFen {
    public partial class UpdateWebServiceDialog : Form {

        /// <summary>
        /// The same name is used for the pool lookup and for the folder under the site path; the
        /// version is compared with the one read from the version file.
        /// </summary>
        const string PELTEFEN_POOLNAME = "PELTEFENWebConnect";
        const string PELTEFEN_WEBFOLDER = "PELTEFENWebConnect";
        const string PELTEFEN_VERSION = "2.60";

        bool mbConfigured = false;
        bool mbIISRunning = false;
        bool mbForceExit = false;
        Site mDefaultSite = null;
        string mDefaultPath = "";
        string mDefaultSiteName = "";
        string mInstalledVersion = "";

        ServerManager mServerManager = new ServerManager();

        public UpdateWebServiceDialog() {
            InitializeComponent();
            try {
                // first get running state if iis
                using (ServiceController sc = new ServiceController("W3SVC"))
                    if (sc != null) {
                        // Only Stopped and StopPending count as not running; any other status,
                        // such as StartPending or Paused, counts as running.
                        if (sc.Status.Equals(ServiceControllerStatus.Stopped) || sc.Status.Equals(ServiceControllerStatus.StopPending)) {
                            mbIISRunning = false;
                        }
                        else {
                            mbIISRunning = true;
                        }
                    }


                // get default server and application
                bool bdone = false;
                // The bdone flag stops all three loops at the first site, in enumeration order,
                // that is Started and has an application with a virtual directory; sites that are
                // not started are skipped while the search goes on.
                foreach (Site mySite in mServerManager.Sites) {
                    if (bdone) {
                        break;
                    }

                    foreach (Microsoft.Web.Administration.Application myApp in mySite.Applications) {
                        if (bdone) {
                            break;
                        }
                        foreach (VirtualDirectory myVD in myApp.VirtualDirectories) {
                            if (bdone) {
                                break;
                            }
                            if (mySite.State == ObjectState.Started) {
                                mDefaultSite = mySite;
                                // Environment variables in the physical path are expanded here,
                                // e.g. %SystemDrive%\inetpub\wwwroot becomes C:\inetpub\wwwroot,
                                // so later file checks use a real path.
                                mDefaultPath = Environment.ExpandEnvironmentVariables(myVD.PhysicalPath);
                                mDefaultSiteName = mySite.Name;
                                bdone = true;
                            }
                        }
                    }
                }


                // if web server exists, check if we know about peltefen pool and web
                if (mDefaultSite != null) {
                    ApplicationPool pool = mServerManager.ApplicationPools[PELTEFEN_POOLNAME];
                    if (pool != null) {
                        string versionfile = mDefaultPath + "\\" + PELTEFEN_WEBFOLDER + "\\PELTEFENVersion.xml";
                        try {
                            if (File.Exists(versionfile)) {
                                System.Xml.XPath.XPathDocument doc = new System.Xml.XPath.XPathDocument(versionfile);
                                System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();
                                // If the node is missing, .Value on a null navigator throws, the
                                // inner catch swallows it and the version stays empty; only an
                                // exact string match with the constant sets mbConfigured.
                                mInstalledVersion = nav.SelectSingleNode("/peltefen/version").Value;
                                if (mInstalledVersion == PELTEFEN_VERSION) {
                                    mbConfigured = true;
                                }
                            }
                            else {
                                // if peltefen web service exists but no obhversion
                                string testfile = mDefaultPath + "\\" + PELTEFEN_WEBFOLDER + "\\Login.aspx";
                                // An application folder that holds Login.aspx but no version file
                                // is treated as version 1.00 and marked not configured.
                                if (File.Exists(testfile)) {
                                    mInstalledVersion = "1.00";
                                    mbConfigured = false;
                                }
                            }
                        }
                        catch (Exception) {

                        }
                    }
                }
            }
            catch (Exception) {
                // Any failure here, such as reading Status of a W3SVC service that does not exist,
                // marks IIS as not running; fields already set before the exception keep their
                // values.
                mbIISRunning = false;
            }
        }

        private void updateStatus(string status) {
            // Invoke is synchronous, so a worker-thread caller blocks until the row is added and
            // rows appear in call order.
            this.Invoke((ThreadStart)(() => {
                var item = new ListViewItem();
                item.Text =
                    string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
                item.SubItems.Add(status);
                listView_progress.Items.Add(item);
                listView_progress.TopItem = item;
            }));
        }

        private void button_exit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// If the notify dialog sets forceExit, this form closes without ever being shown, so the
        /// update in its Load handler does not run.
        /// </summary>
        public void PromptUser() {
            NotifyWebServiceStateDialog webDialog = new NotifyWebServiceStateDialog(this);
            webDialog.ShowDialog();
            if (webDialog.forceExit) {
                mbForceExit = true;
                Close();
            }
            else {
                ShowDialog();
            }
        }


        private void UpdateWebServiceDialog_Load(object sender, EventArgs e) {

            // The button stays disabled until the completed handler enables it again, so the form
            // cannot be closed from it mid-update.
            button_exit.Enabled = false;

            // do the update in the background so the ui doesnt take quite so long to show
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += backgroundWorkerUpdate_DoWork;
            worker.RunWorkerCompleted += backgroundWorkerUpdate_RunWorkerCompleted;
            worker.RunWorkerAsync();

        }

        /// <summary>
        /// e.Error is set only when DoWork throws outside its own try, e.g. from the pool lookup,
        /// the pool Add or Directory.CreateDirectory.
        /// </summary>
        private void backgroundWorkerUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // an error thrown outside the update's own try ends the work here
            if (e.Error != null) {
                updateStatus(string.Format("ERROR: {0}", e.Error.Message));
                updateStatus(string.Format("The web service update to version {0} failed", PELTEFEN_VERSION));
            }
            button_exit.Enabled = true;
        }

        private void backgroundWorkerUpdate_DoWork(object sender, DoWorkEventArgs e) {
            bool success = false;

            // For an existing pool only the files are overwritten; pool settings and the
            // application are left as they are and nothing is committed.
            bool bUpdatePool = false;
            // find existing peltefen application pool
            ApplicationPool pool = mServerManager.ApplicationPools[PELTEFEN_POOLNAME];
            if (pool != null) {
                updateStatus("found existing application pool");
                bUpdatePool = true;
            }
            else {
                updateStatus("creating new application pool");
                pool = mServerManager.ApplicationPools.Add(PELTEFEN_POOLNAME);
            }

            // If the constructor found no started site, nothing is extracted and the update is
            // reported as failed.
            if (pool != null && mDefaultSite != null) {

                // create folder
                string applicationfolder = "\\" + PELTEFEN_WEBFOLDER;
                string virtualpath = mDefaultPath + applicationfolder;
                // mDefaultPath was already expanded in the constructor, so this expansion changes
                // the path only if it still contains %-variables.
                string applicationpath = Environment.ExpandEnvironmentVariables(virtualpath);
                Directory.CreateDirectory(applicationpath);
                // The application's virtual path under the site, e.g. "/PELTEFENWebConnect".
                string relativepath = applicationfolder.Replace('\\', '/');
                try {

                    // find zip path
                    string zipfilename = string.Format("{0}\\PELTEFENWebConnect.zip", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                    // extract zip to path
                    using (ZipFile zipfile = ZipFile.Read(zipfilename)) {
                        int filecount = 0;
                        foreach (ZipEntry entry in zipfile) {
                            updateStatus(string.Format("updating {0}", entry.FileName));

                            // Existing files are replaced, while files on disk that the zip does
                            // not contain stay in place.
                            entry.Extract(applicationpath, ExtractExistingFileAction.OverwriteSilently);
                            filecount++;
                        }
                        // The count covers every enumerated entry, so it may include directory
                        // entries.
                        updateStatus(string.Format("{0} files updated", filecount));

                        // if new pool, set config
                        if(!bUpdatePool) {
                            updateStatus("setting new application pool specifications");
                            pool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                            pool.ManagedRuntimeVersion = "v4.0";
                            pool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;

                            // create application
                            updateStatus("creating new web application");
                            Microsoft.Web.Administration.Application myApp = mDefaultSite.Applications.Add(relativepath, applicationpath);
                            myApp.ApplicationPoolName = PELTEFEN_POOLNAME;

                            // save iis manager
                            updateStatus("commiting changes to iis manager");
                            // A single commit writes both the new pool and the new application; if
                            // it throws, the catch below reports the error, success stays false
                            // and the extracted files remain.
                            mServerManager.CommitChanges();
                        }


                        // success becomes true only after every entry was extracted and, for a new
                        // pool, the commit returned.
                        success = true;
                    }




                }
                catch (Exception ex) {
                    updateStatus(string.Format("ERROR: {0}", ex.Message));
                }
            }


            // display iis warning
            if (!mbIISRunning) {
                // The warning is shown whether or not the update succeeded.
                updateStatus("Note: you must enable the IIS service via IIS Manager");
            }

            // done
            updateStatus(string.Format("The web service update to version {0} {1}", PELTEFEN_VERSION, success ? "succeeded" : "failed"));

            // for resizing the window one more time after all strings have been posted
            this.Invoke((ThreadStart)(() => {
                // A width of -2 makes ListView auto-size the last column to its header, filling
                // the remaining width.
                listView_progress.Columns[listView_progress.Columns.Count - 1].Width = -2;
            }));

        }

        /// <summary>
        /// These properties expose the state the constructor gathered; currentVersion returns the
        /// constant rather than the installed version.
        /// </summary>
        public bool forceExit { get { return mbForceExit; } }
        public string currentDefaultSiteName { get { return mDefaultSiteName; } }
        public string currentDefaultPath { get { return mDefaultPath; } }
        public string currentVersion { get { return PELTEFEN_VERSION; } }
        public string installedVersion { get { return mInstalledVersion; } }
        public bool isConfiguredWithLatestUpdates { get { return mbConfigured; } }
        public bool isIisInstalled { get { return mbIISRunning; } }
        /// <summary>
        /// The only check is that the ServerManager field is not null.
        /// </summary>
        public bool isAutomationAllowed { get { return (mServerManager != null); } }
    }
}
