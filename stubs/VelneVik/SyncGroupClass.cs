// Stand-in for the master service on machines without COM: a managed SyncGroupClass in place of the
// COM coclass, so "new SyncGroup()" creates it with a new Id.
using System;
using System.Runtime.Serialization;

namespace VelneVik
{
    [DataContract(Namespace = "")]
    public class SyncGroupClass : SyncGroup
    {
        [DataMember] public string Id { get; private set; } = Guid.NewGuid().ToString();
        [DataMember] public string FriendlyName { get; set; } = "";
        [DataMember] public string StorageFolder { get; set; } = "";
    }
}
