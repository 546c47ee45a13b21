using System;

namespace VelneVik
{
    internal sealed partial class _IOBHMasterEvents_EventProvider : _IOBHMasterEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order added; each helper keeps the cookie that
        /// Unadvise needs later.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called by the first add, and again after the last remove has cleared the connection
        /// point; it finds the connection point for the _IOBHMasterEvents interface by that
        /// interface's GUID and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid;

            tempGuid = typeof(_IOBHMasterEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        } //Init

        public void add_ServiceShutdown(_IOBHMasterEvents_ServiceShutdownEventHandler value)
        {
            // Locking this object makes add and remove take turns, so the lazy Init and the helper
            // list change together.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IOBHMasterEvents_SinkHelper tempSinkHelper = new _IOBHMasterEvents_SinkHelper();
                int tempInt = 0;
                // Advise registers the new sink with the COM source and returns a cookie; the
                // helper is added to the list only after Advise succeeds.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
                tempSinkHelper.m_dwCookie = tempInt;
                tempSinkHelper.m_ServiceShutdownDelegate = value;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } //add_ServiceShutdown

        public void remove_ServiceShutdown(_IOBHMasterEvents_ServiceShutdownEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last handler is removed;
                // removing then does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int tempCount = m_aEventSinkHelpers.Count;
                    for (int tempIndex = 0; tempIndex < tempCount; tempIndex++)
                    {
                        _IOBHMasterEvents_SinkHelper tempSinkHelper = (_IOBHMasterEvents_SinkHelper)m_aEventSinkHelpers[tempIndex];
                        // Only the first helper whose delegate equals value is removed, so a
                        // handler added twice needs two removes.
                        if (tempSinkHelper.m_ServiceShutdownDelegate != null && tempSinkHelper.m_ServiceShutdownDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(tempIndex);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // tempCount was read before RemoveAt, so 1 means the list is now
                            // empty: the connection point is released, both fields are reset, and
                            // the next add runs Init again.
                            if (tempCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        } //remove_ServiceShutdown 

        public _IOBHMasterEvents_EventProvider(Object pointContainer)
        {
            // The cast throws InvalidCastException if the given object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pointContainer;
        }

        public void Dispose()
        {
            // Runs the type's Finalize method through reflection, then tells the runtime not to
            // call the finalizer again for this object.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    } //_IOBHMasterEvents_EventProvider
} //VelneVik
