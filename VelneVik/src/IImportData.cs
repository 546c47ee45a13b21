/*
 * Declares the COM dispatch interface for importing data from attached devices. ImportData is the
 * coclass interface with the same GUID, so "new ImportData()" creates an ImportDataClass. A caller
 * finds a device by index or id, starts ImportDataFromDevice with a device id and a user id, then
 * reads ImportState and PopNextImportNotification.
 */
namespace VelneVik
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// DispIds 1 and 6 are the two properties; the methods keep the numbers of ImportDataClass.
    /// </summary>
    [ComImport, Guid("124651DF-AA25-44F6-8D98-3963FF8A1345"), TypeLibType((short) 0x10c0)]
    public interface IImportData
    {
        int DeviceCount { [DispId(1)] get; }
        /// <summary>
        /// Dispatch calls go by these DispIds, not by member order, so each number must stay with
        /// its member.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device GetDeviceAtIndex([In] int Index);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device GetDeviceWithId([In, MarshalAs(UnmanagedType.BStr)] string Id);
        [DispId(4)]
        void RescanDevices();
        [DispId(5)]
        void ImportDataFromDevice([In, MarshalAs(UnmanagedType.BStr)] string DeviceId, [In, MarshalAs(UnmanagedType.BStr)] string UserId);
        ImportDataState ImportState { [DispId(6)] get; }
        [DispId(7)]
        void Cancel();
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataImportNotification PopNextImportNotification();
    }

    /// <summary>
    /// Coclass interface of ImportDataClass.
    /// </summary>
    [ComImport, Guid("124651DF-AA25-44F6-8D98-3963FF8A1345"), CoClass(typeof(ImportDataClass))]
    public interface ImportData : IImportData
    {
    }
}
