// Stand-in for the master service on machines without COM: a managed EventNotificationClass in
// place of the COM coclass. The master keeps its history as these, and the history search copies
// one into the object the program passes in.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelneVik
{
    [DataContract(Namespace = "")]
    public class EventNotificationClass : EventNotification
    {
        [DataMember] public bool IsValid { get; private set; }
        [DataMember] public string Id { get; private set; } = "";
        [DataMember] public EventNotificationType Type { get; private set; }
        [DataMember] public DateTime Date { get; private set; }
        [DataMember] public EventNotificationId EventId { get; private set; }
        [DataMember] private List<string> mStrings = new List<string>();
        [DataMember] private List<int> mIntegers = new List<int>();

        public EventNotificationClass()
        {
        }

        internal EventNotificationClass(EventNotificationId eventId, EventNotificationType type, int[] integers)
        {
            IsValid = true;
            Id = Guid.NewGuid().ToString();
            Type = type;
            Date = DateTime.Now;
            EventId = eventId;
            mIntegers.AddRange(integers);
        }

        /// <summary>
        /// Takes the values of another event; null marks this one invalid, the end of a search.
        /// </summary>
        internal void CopyFrom(EventNotificationClass other)
        {
            IsValid = other != null;
            if (other != null)
            {
                Id = other.Id;
                Type = other.Type;
                Date = other.Date;
                EventId = other.EventId;
                mStrings = other.mStrings;
                mIntegers = other.mIntegers;
            }
        }

        public string GetStringAtIndex(uint Index)
        {
            return Index < mStrings.Count ? mStrings[(int)Index] : "";
        }

        public int GetIntegerAtIndex(uint Index)
        {
            return Index < mIntegers.Count ? mIntegers[(int)Index] : 0;
        }
    }
}
