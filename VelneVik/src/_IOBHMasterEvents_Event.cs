namespace VelneVik
{
    /// <summary>
    /// Managed view of the _IOBHMasterEvents source interface: adding a handler to ServiceShutdown
    /// goes through _IOBHMasterEvents_EventProvider, which advises a sink on the connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IOBHMasterEvents), typeof(_IOBHMasterEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _IOBHMasterEvents_Event
    {
        event _IOBHMasterEvents_ServiceShutdownEventHandler ServiceShutdown;
    }
}
