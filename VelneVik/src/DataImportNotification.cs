namespace VelneVik
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One progress message of a running data import, taken from ImportData.PopNextImportNotification.
    /// </summary>
    [ComImport, Guid("BE876C91-3FE7-47CF-B7C2-651CE509AB92"), TypeLibType((short) 0x10c0)]
    public interface DataImportNotification
    {
        bool IsValid { [DispId(1)] get; }
        DataImportNotificationType Type { [DispId(2)] get; }
        string StringItem { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        long IntegerItem { [DispId(4)] get; }
    }
}
