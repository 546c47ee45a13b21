/*
 * Part of the provider that joins the managed ServiceShutdown event to COM connection-point sinks.
 * The explicit event accessors forward each handler to add_ServiceShutdown and
 * remove_ServiceShutdown. The finalizer unadvises every sink still listed, by its cookie, then
 * releases the connection point and drops both references.
 */
using System;

namespace VelneVik
{
    internal sealed partial class _IOBHMasterEvents_EventProvider
    {
        event _IOBHMasterEvents_ServiceShutdownEventHandler _IOBHMasterEvents_Event.ServiceShutdown
        {
            add { add_ServiceShutdown(value); }
            remove { remove_ServiceShutdown(value); }
        }

        ~_IOBHMasterEvents_EventProvider()
        {
            // Any exception from Unadvise or the release is swallowed by the empty catch, and
            // finally still exits the monitor.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Every sink still advised is detached before the connection point is released.
                if (m_ConnectionPoint != null)
                {
                    foreach (_IOBHMasterEvents_SinkHelper tempSinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
