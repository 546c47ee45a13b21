namespace VelneVik
{
    /// <summary>
    /// One sink per handler: the service calls ServiceShutdown on it, and it calls the handler.
    /// m_dwCookie is the Advise cookie used to unadvise it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _IOBHMasterEvents_SinkHelper : _IOBHMasterEvents
    {
        public _IOBHMasterEvents_ServiceShutdownEventHandler m_ServiceShutdownDelegate;
        public int m_dwCookie;

        public void ServiceShutdown()
        {
            if (m_ServiceShutdownDelegate != null)
            {
                m_ServiceShutdownDelegate();
            }
        }
    }
}
