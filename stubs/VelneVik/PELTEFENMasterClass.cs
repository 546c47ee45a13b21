// Stand-in for the master service on machines without COM. The real PELTEFENMasterClass is a COM
// coclass of the native storage host service, which is not part of this project; this managed class
// of the same name does the service's work for what the program calls. Its state lives in a data
// folder (VELNEVIK_DATA, else VelneVik under the local application data folder): each call that
// changes the service's own data (users, sync groups, history, event flags, IP filter, paused or
// offline) writes it at once, as does User.SaveSettings; the host settings wait for FlushSettings. A
// new master reads it. The update server is a file in the same folder, latest.txt: the latest
// release's version on its first line, its download link on the second. The licence check always
// refuses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace VelneVik
{
    [DataContract(Namespace = "")]
    internal class IPRange
    {
        [DataMember] public IPFilterType Type;
        [DataMember] public string Start;
        [DataMember] public string End;
    }

    /// <summary>
    /// Everything the service keeps between runs.
    /// </summary>
    [DataContract(Namespace = "")]
    internal class MasterState
    {
        [DataMember] public string HostId = Guid.NewGuid().ToString();
        [DataMember] public string HostUrl = "";
        [DataMember] public string HostName = "";
        [DataMember] public string DefaultStorageFolder = "";
        [DataMember] public string Username = "";
        [DataMember] public string Password = "";
        [DataMember] public bool Diagnostics;
        [DataMember] public bool Paused;
        [DataMember] public bool Offline;
        [DataMember] public List<EventNotificationId> DisabledEvents = new List<EventNotificationId>();
        [DataMember] public List<UserClass> Users = new List<UserClass>();
        [DataMember] public List<SyncGroupClass> SyncGroups = new List<SyncGroupClass>();
        [DataMember] public List<EventNotificationClass> History = new List<EventNotificationClass>();
        [DataMember] public List<IPRange> IPRanges = new List<IPRange>();
    }

    public class PELTEFENMasterClass : IOBHMaster, PELTEFENMaster, _IOBHMasterEvents_Event
    {
        /// <summary>
        /// Seats of the complimentary mode; no licence can be activated here to add more.
        /// </summary>
        private const uint mComplimentarySeats = 5;

        private MasterState mState;
        private bool mbNewUserUpdate;
        private bool mbNewHistoryEvent;
        private long mLastSearchHandle;
        private Dictionary<long, int> mSearches = new Dictionary<long, int>();

        public event _IOBHMasterEvents_ServiceShutdownEventHandler ServiceShutdown;

        public PELTEFENMasterClass()
        {
            mState = LoadState();
            if (mState == null)
            {
                // The first master in a data folder is the service starting for the first time.
                mState = new MasterState();
                AddEvent(EventNotificationId.ENID_Startup, EventNotificationType.ENT_Information);
                Save();
            }
            foreach (UserClass user in mState.Users)
                user.mMaster = this;
        }

        internal static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("VELNEVIK_DATA");
                if (String.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelneVik");
                return folder;
            }
        }

        private static string StateFile { get { return Path.Combine(DataFolder, "master.xml"); } }
        private static string LogFile { get { return Path.Combine(DataFolder, "diagnostics.log"); } }
        private static string LatestFile { get { return Path.Combine(DataFolder, "latest.txt"); } }

        /// <summary>
        /// The service's saved state, null when it has never run in this data folder.
        /// </summary>
        internal static MasterState LoadState()
        {
            if (!File.Exists(StateFile))
                return null;
            using (FileStream stream = File.OpenRead(StateFile))
                return (MasterState)new DataContractSerializer(typeof(MasterState)).ReadObject(stream);
        }

        internal void Save()
        {
            Directory.CreateDirectory(DataFolder);
            using (FileStream stream = File.Create(StateFile))
                new DataContractSerializer(typeof(MasterState)).WriteObject(stream, mState);
        }

        /// <summary>
        /// While diagnostics are on, each call that changes or does something (not the reads) is
        /// written to the log in the data folder.
        /// </summary>
        private void Log([CallerMemberName] string call = "")
        {
            if (mState.Diagnostics)
            {
                Directory.CreateDirectory(DataFolder);
                File.AppendAllText(LogFile, String.Format("{0:u} {1}{2}", DateTime.Now, call, Environment.NewLine));
            }
        }

        private void AddEvent(EventNotificationId id, EventNotificationType type, params int[] integers)
        {
            if (!mState.DisabledEvents.Contains(id))
            {
                mState.History.Add(new EventNotificationClass(id, type, integers));
                mbNewHistoryEvent = true;
            }
        }

        internal void UserSaved()
        {
            mbNewUserUpdate = true;
            Save();
        }

        // Settings

        public bool Diagnostics
        {
            get { return mState.Diagnostics; }
            set { mState.Diagnostics = value; Log(); }
        }

        public string DefaultStorageFolder
        {
            get { return mState.DefaultStorageFolder; }
            set { mState.DefaultStorageFolder = value; Log(); }
        }

        public string HostId { get { return mState.HostId; } }

        public string HostUrl
        {
            get { return mState.HostUrl; }
            set { mState.HostUrl = value; Log(); }
        }

        public string HostName
        {
            get { return mState.HostName; }
            set { mState.HostName = value; Log(); }
        }

        public void FlushSettings()
        {
            Log();
            Save();
        }

        public bool Paused
        {
            get { return mState.Paused; }
            set
            {
                Log();
                if (value != mState.Paused)
                {
                    mState.Paused = value;
                    AddEvent(value ? EventNotificationId.ENID_ServicePaused : EventNotificationId.ENID_ServiceResumed,
                        value ? EventNotificationType.ENT_Warning : EventNotificationType.ENT_Information);
                    Save();
                }
            }
        }

        public bool Offline
        {
            get { return mState.Offline; }
            set
            {
                Log();
                if (value != mState.Offline)
                {
                    mState.Offline = value;
                    // Integer 0 of an offline event is 1 only when a licence expiry took it offline.
                    if (value)
                        AddEvent(EventNotificationId.ENID_ServiceOffline, EventNotificationType.ENT_Warning, 0);
                    else
                        AddEvent(EventNotificationId.ENID_ServiceResumed, EventNotificationType.ENT_Information);
                    Save();
                }
            }
        }

        public void ForceCancel()
        {
            // No transfers run here, so there is nothing to cancel.
            Log();
        }

        public void CopyDiagnosticLogs(string CopyToPath)
        {
            Log();
            if (File.Exists(LogFile))
                File.Copy(LogFile, Path.Combine(CopyToPath, Path.GetFileName(LogFile)), true);
        }

        public void IsNewVersionAvailable(ref string Ver, ref string Http)
        {
            // A release is reported only when latest.txt names a version newer than this one.
            Log();
            if (File.Exists(LatestFile))
            {
                string[] release = File.ReadAllLines(LatestFile);
                if (new Version(release[0]) > new Version(GetProductInfo(ProductInfo.PI_Version_Number)))
                {
                    Ver = release[0];
                    Http = release[1];
                }
            }
        }

        public string GetProductInfo(ProductInfo ProdInfo)
        {
            switch (ProdInfo)
            {
                case ProductInfo.PI_Full_Name:
                    return "Storage Host Service (stand-in)";
                case ProductInfo.PI_Short_Name:
                    return "Storage Host";
                case ProductInfo.PI_Version_Number:
                    return "1.0";
                case ProductInfo.PI_Purchase_Url:
                    return "http://localhost/purchase";
                default:
                    return "";
            }
        }

        // Licence

        public string Username
        {
            get { return mState.Username; }
            set { mState.Username = value; Log(); }
        }

        public string Password
        {
            set { mState.Password = value; Log(); }
        }

        public void Authenticate()
        {
            // The licence server can't be reached from here: every attempt is refused.
            Log();
        }

        public bool IsAuthenticated { get { return false; } }

        public uint SeatCount { get { return mComplimentarySeats; } }

        public bool AuthenticateNewSeats(string Id)
        {
            Log();
            return false;
        }

        // Users

        public uint UserCount { get { return (uint)mState.Users.Count; } }

        public User GetUserAtIndex(uint Index)
        {
            return Index < mState.Users.Count ? mState.Users[(int)Index] : null;
        }

        public User GetUserWithId(string UserId)
        {
            return mState.Users.Find(u => u.Id == UserId);
        }

        public void AddUser(User User)
        {
            Log();
            UserClass user = (UserClass)User;
            user.mMaster = this;
            mState.Users.Add(user);
            UserSaved();
        }

        public void DeleteUser(User User)
        {
            Log();
            mState.Users.RemoveAll(u => u.Id == User.Id);
            UserSaved();
        }

        public bool NewUserUpdateAvailable
        {
            get
            {
                bool bAvailable = mbNewUserUpdate;
                mbNewUserUpdate = false;
                return bAvailable;
            }
        }

        // Sync groups

        public SyncGroup GetSyncGroupWithId(string SyncGroupId)
        {
            return mState.SyncGroups.Find(g => g.Id == SyncGroupId);
        }

        public SyncGroup GetSyncGroupAtIndex(uint Index)
        {
            return Index < mState.SyncGroups.Count ? mState.SyncGroups[(int)Index] : null;
        }

        public void AddSyncGroup(SyncGroup SyncGroup)
        {
            Log();
            mState.SyncGroups.Add((SyncGroupClass)SyncGroup);
            Save();
        }

        public void DeleteSyncGroup(SyncGroup SyncGroup)
        {
            Log();
            mState.SyncGroups.RemoveAll(g => g.Id == SyncGroup.Id);
            Save();
        }

        // History

        public long OpenHistoryEventSearch()
        {
            mSearches[++mLastSearchHandle] = 0;
            return mLastSearchHandle;
        }

        /// <summary>
        /// Fills Event with the next event of the search, oldest first; past the last one its
        /// IsValid is false.
        /// </summary>
        public void GetNextHistoryEvent(long Handle, EventNotification Event)
        {
            int position = mSearches[Handle];
            ((EventNotificationClass)Event).CopyFrom(position < mState.History.Count ? mState.History[position] : null);
            mSearches[Handle] = position + 1;
        }

        public void CloseHistoryEventSearch(long Handle)
        {
            mSearches.Remove(Handle);
        }

        public void ClearAllHistoryEvents()
        {
            Log();
            mState.History.Clear();
            Save();
        }

        public void ClearHistoryEventId(string EventId)
        {
            Log();
            mState.History.RemoveAll(h => h.Id == EventId);
            Save();
        }

        public bool NewHistoryEventAvailable
        {
            get
            {
                bool bAvailable = mbNewHistoryEvent;
                mbNewHistoryEvent = false;
                return bAvailable;
            }
        }

        public bool get_EventNotificationEnabled(EventNotificationId EventType)
        {
            return !mState.DisabledEvents.Contains(EventType);
        }

        public void set_EventNotificationEnabled(EventNotificationId EventType, bool pVal)
        {
            Log();
            mState.DisabledEvents.Remove(EventType);
            if (!pVal)
                mState.DisabledEvents.Add(EventType);
            Save();
        }

        // IP address filter

        /// <summary>
        /// The address in normal dotted IPv4 form (e.g. "010.0.0.1" gives "10.0.0.1"), "" when it
        /// is not one.
        /// </summary>
        public string ValidateIPAddressFormat(string IPAddressInput)
        {
            string[] parts = (IPAddressInput ?? "").Split('.');
            if (parts.Length != 4)
                return "";
            byte[] values = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                if (parts[i].Length > 3 || !Byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out values[i]))
                    return "";
            }
            return String.Join(".", values);
        }

        private List<IPRange> RangesOf(IPFilterType FilterType)
        {
            return mState.IPRanges.FindAll(r => r.Type == FilterType);
        }

        public uint this[IPFilterType FilterType]
        {
            get { return (uint)RangesOf(FilterType).Count; }
        }

        public void GetIPFilteredAddressRangeAtIndex(uint Index, IPFilterType FilterType, out string IPAddressStart, out string IPAddressEnd)
        {
            List<IPRange> ranges = RangesOf(FilterType);
            IPAddressStart = Index < ranges.Count ? ranges[(int)Index].Start : "";
            IPAddressEnd = Index < ranges.Count ? ranges[(int)Index].End : "";
        }

        public void AddIPFilteredAddressRange(IPFilterType FilterType, string IPAddressStart, string IPAddressEnd)
        {
            Log();
            mState.IPRanges.Add(new IPRange { Type = FilterType, Start = IPAddressStart, End = IPAddressEnd });
            Save();
        }

        public void RemoveIPFilteredAddressRange(IPFilterType FilterType, string IPAddressStart, string IPAddressEnd)
        {
            Log();
            mState.IPRanges.RemoveAll(r => r.Type == FilterType && r.Start == IPAddressStart && r.End == IPAddressEnd);
            Save();
        }

        // Not called by the program

        public void SyncStartup()
        {
            throw new NotImplementedException();
        }

        public void GetHistoryEventFromId(string Id, EventNotification Event)
        {
            throw new NotImplementedException();
        }

        public string GetStorageFolderWithLeastFreeSpace(out ulong TotalBytes, out ulong UsedBytes)
        {
            throw new NotImplementedException();
        }
    }
}
