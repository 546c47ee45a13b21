// Stand-in for the master service on machines without COM: a managed UserClass in place of the COM
// coclass, so "new User()" creates it. Storage figures come from the files in its storage folder;
// no transfers happen here, so no bandwidth is ever used.
using System;
using System.IO;
using System.Runtime.Serialization;

namespace VelneVik
{
    [DataContract(Namespace = "")]
    public class UserClass : IUser, User
    {
        /// <summary>
        /// The master that holds this user, null until it is added.
        /// </summary>
        internal PELTEFENMasterClass mMaster;

        [DataMember] public string Id { get; private set; } = Guid.NewGuid().ToString();
        [DataMember] public DateTime CreationDate { get; private set; } = DateTime.Now;
        [DataMember] public string FriendlyName { get; set; } = "";
        [DataMember] public string Description { get; set; } = "";
        [DataMember] public UserType UserType { get; set; }
        [DataMember] public string SyncGroupId { get; set; } = "";
        [DataMember] public string AccessId { get; set; } = "";
        [DataMember] public ulong StorageLimit { get; set; }
        [DataMember] public ulong BandwidthLimit { get; set; }
        [DataMember] public string StorageFolder { get; set; } = "";
        [DataMember] public TimeframeLimit BandwidthCycle { get; set; }
        [DataMember] public bool ManuallyPaused { private get; set; }

        public bool IsValid { get { return true; } }

        /// <summary>
        /// Bytes of all files under the storage folder.
        /// </summary>
        public ulong StorageUsed
        {
            get
            {
                ulong used = 0;
                if (Directory.Exists(StorageFolder))
                {
                    foreach (string file in Directory.GetFiles(StorageFolder, "*", SearchOption.AllDirectories))
                        used += (ulong)new FileInfo(file).Length;
                }
                return used;
            }
        }

        /// <summary>
        /// The limit less what is used; without a limit, the free space of the folder's drive.
        /// </summary>
        public ulong StorageAvailable
        {
            get
            {
                ulong used = StorageUsed;
                if (StorageLimit > 0)
                    return StorageLimit > used ? StorageLimit - used : 0;
                try
                {
                    return (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(StorageFolder))).AvailableFreeSpace;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        public ulong BandwidthUsed { get { return 0; } }

        public ulong BandwidthAvailable { get { return BandwidthLimit - BandwidthUsed; } }

        public void GetPhysicalStorageStats(out ulong TotalBytes, out ulong UsedBytes)
        {
            UsedBytes = StorageUsed;
            TotalBytes = UsedBytes + StorageAvailable;
        }

        /// <summary>
        /// Writes the file a device needs to reach this host as this user, and returns its path;
        /// "" when the folder can't take it or the service has no settings yet.
        /// </summary>
        public string BuildStorageDeviceConfigurationFile(string TargetPath)
        {
            MasterState host = PELTEFENMasterClass.LoadState();
            if (host == null || !Directory.Exists(TargetPath))
                return "";
            try
            {
                string file = Path.Combine(TargetPath, FriendlyName + ".cfg");
                File.WriteAllLines(file, new string[] {
                    "HostId=" + host.HostId,
                    "HostUrl=" + host.HostUrl,
                    "UserId=" + Id,
                    "AccessId=" + AccessId });
                return file;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void SaveSettings()
        {
            if (mMaster != null)
                mMaster.UserSaved();
        }

        // Not called by the program

        public ulong GetBandwidthUsageForMonth(uint MonthsAgo)
        {
            throw new NotImplementedException();
        }

        public ulong GetStorageUsageForMonth(uint MonthsAgo)
        {
            throw new NotImplementedException();
        }

        public void ForceCancel()
        {
            throw new NotImplementedException();
        }
    }
}
