namespace VelneVik
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One history event. The caller creates it and the history search calls fill it in; IsValid
    /// is false once the search has no more events.
    /// </summary>
    [ComImport, Guid("9E3C7B39-D2D5-4508-99B2-B992D3A61C91"), TypeLibType((short) 0x10c0), CoClass(typeof(EventNotificationClass))]
    public interface EventNotification
    {
        bool IsValid { [DispId(1)] get; }
        string Id { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        EventNotificationType Type { [DispId(3)] get; }
        DateTime Date { [DispId(4)] get; }
        EventNotificationId EventId { [DispId(5)] get; }
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStringAtIndex([In] uint Index);
        [DispId(7)]
        int GetIntegerAtIndex([In] uint Index);
    }
}
