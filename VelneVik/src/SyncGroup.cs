namespace VelneVik
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A group of sync users sharing one storage folder. "new SyncGroup()" creates a SyncGroupClass;
    /// the Id is assigned by the new object.
    /// </summary>
    [ComImport, Guid("5A98FB53-8885-4466-A5EB-F9C964772833"), TypeLibType((short) 0x10c0), CoClass(typeof(SyncGroupClass))]
    public interface SyncGroup
    {
        string Id { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        string FriendlyName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string StorageFolder { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
