namespace VelneVik
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A storage device attached to this computer that data can be imported from.
    /// </summary>
    [ComImport, Guid("F43ADE6E-3164-4B02-9EFD-E4B8A258D5DE"), TypeLibType((short) 0x10c0)]
    public interface Device
    {
        string Id { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        string FriendlyName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        ulong TotalBytes { [DispId(3)] get; }
    }
}
