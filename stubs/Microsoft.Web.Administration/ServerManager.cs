// Stand-in for Microsoft.Web.Administration, the IIS configuration library that ships with IIS and
// is not served by NuGet. IIS is a host program and is not rebuilt: this only holds the sites and
// application pools it is given, in memory. A new ServerManager has no site, as on a machine where
// IIS is not installed, and CommitChanges has no configuration file to write.
using System.Collections.Generic;

namespace Microsoft.Web.Administration
{
    public enum ObjectState { Starting, Started, Stopping, Stopped, Unknown }

    public enum ManagedPipelineMode { Integrated, Classic }

    public enum ProcessModelIdentityType { LocalSystem, LocalService, NetworkService, SpecificUser, ApplicationPoolIdentity }

    public class ServerManager
    {
        public List<Site> Sites { get; } = new List<Site>();
        public ApplicationPoolCollection ApplicationPools { get; } = new ApplicationPoolCollection();

        public void CommitChanges()
        {
        }
    }

    public class Site
    {
        public string Name { get; set; }
        public ObjectState State { get; set; }
        public ApplicationCollection Applications { get; } = new ApplicationCollection();
    }

    public class ApplicationCollection : List<Application>
    {
        public Application Add(string path, string physicalPath)
        {
            Application app = new Application();
            app.VirtualDirectories.Add(new VirtualDirectory { PhysicalPath = physicalPath });
            Add(app);
            return app;
        }
    }

    public class Application
    {
        public string ApplicationPoolName { get; set; }
        public List<VirtualDirectory> VirtualDirectories { get; } = new List<VirtualDirectory>();
    }

    public class VirtualDirectory
    {
        public string PhysicalPath { get; set; }
    }

    public class ApplicationPoolCollection : List<ApplicationPool>
    {
        /// <summary>The pool of that name, null when there is none.</summary>
        public ApplicationPool this[string name]
        {
            get { return Find(p => p.Name == name); }
        }

        public ApplicationPool Add(string name)
        {
            ApplicationPool pool = new ApplicationPool { Name = name };
            Add(pool);
            return pool;
        }
    }

    public class ApplicationPool
    {
        public string Name { get; set; }
        public ManagedPipelineMode ManagedPipelineMode { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public ProcessModel ProcessModel { get; } = new ProcessModel();
    }

    public class ProcessModel
    {
        public ProcessModelIdentityType IdentityType { get; set; }
    }
}
