/*
 * Tests pin down the text helpers in Utility: size and rate formatting, event type and event
 * message strings, and data import log lines. Two small fakes stand in for the event and import
 * notifications. Each fake returns fixed values the test sets, so every expected string can be
 * built with String.Format from the same resource.
 */
using System;
using System.Globalization;
using VelneVik;
using Xunit;
using R = DraleFen.Resources.ProductResources;

namespace DraleFen.Tests
{
    /// <summary>
    /// The rules behind the history list, the user figures and the import log.
    /// </summary>
    public class UtilityTests
    {
        /// <summary>
        /// The culture is set so that decimals format with ".". ProductShortName is fixed to "Host"
        /// because the offline messages embed it.
        /// </summary>
        public UtilityTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Utility.ProductShortName = "Host";
        }

        /// <summary>
        /// A fake event. Integers holds the two integers read by GetIntegerAtIndex, and any index
        /// past 1 throws. GetStringAtIndex returns Text whatever the index.
        /// </summary>
        private class Event : EventNotification
        {
            public EventNotificationId EventId { get; set; }
            public EventNotificationType Type { get; set; }
            public int[] Integers = new int[2];
            public string Text = "";
            public bool IsValid { get { return true; } }
            public string Id { get { return "id"; } }
            public DateTime Date { get { return DateTime.Now; } }
            public string GetStringAtIndex(uint Index) { return Text; }
            public int GetIntegerAtIndex(uint Index) { return Integers[Index]; }
        }

        /// <summary>
        /// A fake import notification whose fields the test sets directly.
        /// </summary>
        private class Notification : DataImportNotification
        {
            public DataImportNotificationType Type { get; set; }
            public string StringItem { get; set; }
            public long IntegerItem { get; set; }
            public bool IsValid { get { return true; } }
        }

        /// <summary>
        /// Each unit starts at the next power of 1024. So 1023 stays in bytes with no decimals,
        /// while 1024 is "1.00 KB" and larger units show two decimals.
        /// </summary>
        [Theory]
        [InlineData(1023UL, "1023 bytes")]
        [InlineData(1024UL, "1.00 KB")]
        [InlineData(1048576UL, "1.00 MB")]
        [InlineData(1073741824UL, "1.00 GB")]
        [InlineData(1099511627776UL, "1.00 TB")]
        public void FormatSize_PicksTheLargestUnitReached(ulong size, string expected)
        {
            Assert.Equal(expected, Utility.FormatSize(size));
        }

        [Theory]
        [InlineData(1024UL, "1.00 KB/sec")]
        [InlineData(3145728UL, "3.00 MB/sec")]
        [InlineData(2147483648UL, "2.00 GB/sec")]
        [InlineData(1099511627776UL, "1.00 TB/sec")]
        public void FormatRate_PicksTheLargestUnitReached(ulong rate, string expected)
        {
            Assert.Equal(expected, Utility.FormatRate(rate));
        }

        /// <summary>
        /// Unlike FormatSize, rates under 1024 have no bytes form and are reported as unknown.
        /// </summary>
        [Fact]
        public void FormatRate_UnderOneKilobyteIsUnknown()
        {
            Assert.Equal(R.str_unknown, Utility.FormatRate(1023));
        }

        [Fact]
        public void GetEventTypeString_NamesEachTypeAndMarksNone()
        {
            Assert.Equal(R.str_information, Utility.getEventTypeString(EventNotificationType.ENT_Information));
            Assert.Equal(R.str_warning, Utility.getEventTypeString(EventNotificationType.ENT_Warning));
            Assert.Equal(R.str_pass, Utility.getEventTypeString(EventNotificationType.ENT_Pass));
            Assert.Equal(R.str_failure, Utility.getEventTypeString(EventNotificationType.ENT_Failure));
            Assert.Equal("undefined!", Utility.getEventTypeString(EventNotificationType.ENT_None));
        }

        /// <summary>
        /// Integer 0 decides the offline wording: 0 gives the plain offline message and 1 gives the
        /// expired one.
        /// </summary>
        [Fact]
        public void GetEventString_OfflineIsExpiredOnlyWhenIntegerZeroIsOne()
        {
            Event offline = new Event { EventId = EventNotificationId.ENID_ServiceOffline };
            Assert.Equal(String.Format(R.str_service_offline, "Host"), Utility.getEventString(offline));
            offline.Integers[0] = 1;
            Assert.Equal(String.Format(R.str_service_offline_expired, "Host"), Utility.getEventString(offline));
        }

        /// <summary>
        /// With 12 users and 10 seats, the message receives 12, 10 and their difference, 2.
        /// </summary>
        [Fact]
        public void GetEventString_SeatsExceededGivesUsersSeatsAndTheirDifference()
        {
            Event seats = new Event { EventId = EventNotificationId.ENID_UserSeatExceeded, Integers = new[] { 12, 10 } };
            Assert.Equal(String.Format(R.str_seat_count_exceeded, 12, 10, 2), Utility.getEventString(seats));
        }

        /// <summary>
        /// The blocked address comes from the event's string item. An id outside the known cases,
        /// here 99, yields "undefined!".
        /// </summary>
        [Fact]
        public void GetEventString_BlockedAddressAndUnknownEvent()
        {
            Event blocked = new Event { EventId = EventNotificationId.ENID_IPAddressBlocked, Text = "10.1.2.3" };
            Assert.Equal(String.Format(R.str_ip_address_blocked, "10.1.2.3"), Utility.getEventString(blocked));
            Assert.Equal("undefined!", Utility.getEventString(new Event { EventId = (EventNotificationId)99 }));
        }

        /// <summary>
        /// A failure with a file name gives the file and the error code 5. An empty file name falls
        /// back to the generic failure text. The final-count notification formats its integer, 42,
        /// into the completion message.
        /// </summary>
        [Fact]
        public void FormatDataImportString_FailedWithAndWithoutFileAndFinalCount()
        {
            Notification failed = new Notification { Type = DataImportNotificationType.DIT_Import_Failed, StringItem = "a.dat", IntegerItem = 5 };
            Assert.Equal(String.Format(R.str_import_failed_on_file_with_error, "a.dat", 5), Utility.FormatDataImportString(failed));
            failed.StringItem = "";
            Assert.Equal(R.str_import_failed, Utility.FormatDataImportString(failed));
            Notification final = new Notification { Type = DataImportNotificationType.DIT_Imported_Final_count, IntegerItem = 42 };
            Assert.Equal(String.Format(R.str_import_complete_with_count, 42), Utility.FormatDataImportString(final));
        }
    }
}
