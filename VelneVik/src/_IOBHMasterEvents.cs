/*
 * Declares a dispatch-only COM event interface with one callback, ServiceShutdown, and a
 * parameterless delegate that matches it.
 */
namespace VelneVik
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("6F71A139-7EC8-47BA-A3AA-9F33D0411510")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IOBHMasterEvents
    {
        /// <summary>
        /// DispId 1 is the IDispatch identifier for this call, and InternalCall marks it as
        /// implemented by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void ServiceShutdown();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate type out of COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IOBHMasterEvents_ServiceShutdownEventHandler();
}
