namespace VelneVik
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the master service: "new PELTEFENMaster()" activates PELTEFENMasterClass
    /// and gives both its methods and its ServiceShutdown event.
    /// </summary>
    [ComImport, Guid("82BF0BA9-1653-4C60-8F02-4D13630E3167"), CoClass(typeof(PELTEFENMasterClass))]
    public interface PELTEFENMaster : IOBHMaster, _IOBHMasterEvents_Event
    {
    }
}
