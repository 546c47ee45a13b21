// Stand-in for the master service on machines without COM: a managed ImportDataClass in place of
// the COM coclass. Devices are not rebuilt, so it finds none here and never runs an import.
using System;

namespace VelneVik
{
    public class ImportDataClass : IImportData, ImportData
    {
        public int DeviceCount { get { return 0; } }

        public ImportDataState ImportState { get { return ImportDataState.ID_Idle; } }

        public void RescanDevices()
        {
        }

        public Device GetDeviceAtIndex(int Index)
        {
            return null;
        }

        public void ImportDataFromDevice(string DeviceId, string UserId)
        {
            throw new ArgumentException("No device is attached here", "DeviceId");
        }

        public void Cancel()
        {
        }

        public DataImportNotification PopNextImportNotification()
        {
            return null;
        }

        // Not called by the program

        public Device GetDeviceWithId(string Id)
        {
            throw new NotImplementedException();
        }
    }
}
