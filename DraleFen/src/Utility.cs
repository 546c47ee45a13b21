/*
 * Holds process-wide static settings (product names, version, purchase link and a shared
 * ICommonAccess handle) and turns engine notifications, enum values and byte counts into display
 * text built from ProductResources strings. The setters must run before the formatters: the event
 * text reads _ProductShortName directly, and the user-related events look users up through
 * _CommonAccess.OBHMaster, so a null Common makes those cases throw a NullReferenceException. Size
 * and rate formatting pick the largest 1024-based unit the value reaches and print it with two
 * decimals, and the import formatter reuses FormatSize for file sizes. Enum values with no
 * matching case produce the literal "undefined!" instead of throwing.
 */
using System;

using VelneVik;

namespace DraleFen
{
    class Utility
    {
        static string _ProductShortName = null;
        static string _ProductLongName = null;
        static string _ProductVersion = null;
        static string _ProductPurchaseUrl = null;

        /// <summary>
        /// Shared access object; it stays null until Common is set, and within this class only the
        /// user-event cases of getEventString read it.
        /// </summary>
        static ICommonAccess _CommonAccess = null;

        public static ICommonAccess Common
        {
            get { return _CommonAccess; }
            set { _CommonAccess = value; }
        }

        /// <summary>
        /// Plain static pass-through properties; the event formatter reads the backing field
        /// _ProductShortName, so setting ProductShortName changes every later product message.
        /// </summary>
        public static string ProductShortName
        {
            get { return _ProductShortName; }
            set { _ProductShortName = value; }
        }

        public static string ProductLongName
        {
            get { return _ProductLongName; }
            set { _ProductLongName = value; }
        }

        public static string ProductVersion
        {
            get { return _ProductVersion; }
            set { _ProductVersion = value; }
        }

        public static string ProductPurchaseUrl
        {
            get { return _ProductPurchaseUrl; }
            set { _ProductPurchaseUrl = value; }
        }

        /// <summary>
        /// Picks a resource format string by EventId and fills its placeholders from the event
        /// payload. Lifecycle and service events insert the product short name, user events insert
        /// the friendly name of the user whose id is string slot 0, and the IP and seat events
        /// insert payload values directly.
        /// </summary>
        public static string getEventString(EventNotification thisEvent, bool bShortDesc=true)
        {
            String strString;
            User u = null;

            switch (thisEvent.EventId)
            {
                case EventNotificationId.ENID_Startup:
                    strString = String.Format(Resources.ProductResources.str_started_successfully, _ProductShortName);
                    break;
                case EventNotificationId.ENID_Shutdown:
                    strString = String.Format(Resources.ProductResources.str_shutdown_successfully, _ProductShortName);
                    break;
                case EventNotificationId.ENID_RecoverStartup:
                    strString = String.Format(Resources.ProductResources.str_recovered_startup, _ProductShortName);
                    break;
                case EventNotificationId.ENID_UserPaused:
                    strString = String.Format(Resources.ProductResources.str_user_pause, _ProductShortName);
                    break;
                case EventNotificationId.ENID_UserResumed:
                    strString = String.Format(Resources.ProductResources.str_user_resume, _ProductShortName);
                    break;
                case EventNotificationId.ENID_UserLogin:
                    // The string at slot 0 is used as the user id; when GetUserWithId returns null
                    // the message is still built, with an empty name in place of the user.
                    u = _CommonAccess.OBHMaster.GetUserWithId(thisEvent.GetStringAtIndex(0));
                    strString = String.Format(Resources.ProductResources.str_user_logged_in, (u==null)?"":u.FriendlyName);
                    break;
                case EventNotificationId.ENID_UserLogout:
                    u = _CommonAccess.OBHMaster.GetUserWithId(thisEvent.GetStringAtIndex(0));
                    strString = String.Format(Resources.ProductResources.str_user_logged_out, (u == null) ? "" : u.FriendlyName);
                    break;
                case EventNotificationId.ENID_FileUploaded:
                    u = _CommonAccess.OBHMaster.GetUserWithId(thisEvent.GetStringAtIndex(0));
                    strString = String.Format(Resources.ProductResources.str_user_uploaded_file, (u == null) ? "" : u.FriendlyName);
                    break;
                case EventNotificationId.ENID_FileDownloaded:
                    u = _CommonAccess.OBHMaster.GetUserWithId(thisEvent.GetStringAtIndex(0));
                    strString = String.Format(Resources.ProductResources.str_user_downloaded_file, (u == null) ? "" : u.FriendlyName);
                    break;
                case EventNotificationId.ENID_ServicePaused:
                    strString = String.Format(Resources.ProductResources.str_service_paused, _ProductShortName);
                    break;
                case EventNotificationId.ENID_ServiceOffline:
                    // Integer slot 0 equal to 1 selects the expired wording; any other value,
                    // including 0, gives the plain offline text.
                    if (thisEvent.GetIntegerAtIndex(0) == 1)
                    {
                        strString = String.Format(Resources.ProductResources.str_service_offline_expired, _ProductShortName);
                    }
                    else
                    {
                        strString = String.Format(Resources.ProductResources.str_service_offline, _ProductShortName);
                    }
                    break;
                case EventNotificationId.ENID_ServiceResumed:
                    strString = String.Format(Resources.ProductResources.str_service_resumed, _ProductShortName);
                    break;
                case EventNotificationId.ENID_IPAddressBlocked:
                    strString = String.Format(Resources.ProductResources.str_ip_address_blocked, thisEvent.GetStringAtIndex(0));
                    break;
                case EventNotificationId.ENID_UserSeatExceeded:
                    // Passes slot 0, slot 1 and slot 0 minus slot 1 as the three arguments, so
                    // slots of 12 and 10 format as 12, 10 and 2.
                    strString = String.Format(Resources.ProductResources.str_seat_count_exceeded, thisEvent.GetIntegerAtIndex(0), thisEvent.GetIntegerAtIndex(1), (thisEvent.GetIntegerAtIndex(0) - thisEvent.GetIntegerAtIndex(1)));
                    break;
                // Ids with no case fall back to the fixed literal rather than a resource string,
                // so this text is never localized.
                default:
                    strString = "undefined!";
                    break;
            }

            return strString;
        }

        /// <summary>
        /// Maps the notification type to its resource label with no formatting arguments; types
        /// with no case return "undefined!".
        /// </summary>
        public static string getEventTypeString(EventNotificationType Type)
        {
            string strString;

            switch (Type)
            {
                case EventNotificationType.ENT_Failure:
                    strString = Resources.ProductResources.str_failure;
                    break;
                case EventNotificationType.ENT_Information:
                    strString = Resources.ProductResources.str_information;
                    break;
                case EventNotificationType.ENT_Pass:
                    strString = Resources.ProductResources.str_pass;
                    break;
                case EventNotificationType.ENT_Warning:
                    strString = Resources.ProductResources.str_warning;
                    break;
                default:
                    strString = "undefined!";
                    break;
            }

            return strString;
        }

        /// <summary>
        /// Tests thresholds from the largest unit down, so the first match wins: 1536 fails the TB,
        /// GB and MB checks, passes the 1024 check and shows 1536/1024 = 1.5 as "1.50" in the KB
        /// format.
        /// </summary>
        public static string FormatSize(ulong nSize)
        {
            string strString = string.Empty;

            // The ulong cast keeps 1024^4 in 64-bit arithmetic, which int cannot hold. TB is the
            // top unit, so 2^50 bytes shows as "1024.00" TB.
            if (nSize >= (ulong)1024 * 1024 * 1024 * 1024)
            {
                double dSize = (double)nSize / ((ulong)1024 * 1024 * 1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_tb, dSize.ToString("F2"));
            }
            else if (nSize >= 1024 * 1024 * 1024)
            {
                // nSize is cast to double before dividing, so the fraction survives; integer
                // division would turn 1.5 GB into 1.
                double dSize = (double)nSize / (1024 * 1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_gb, dSize.ToString("F2"));
            }
            else if (nSize >= 1024 * 1024)
            {
                double dSize = (double)nSize / (1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_mb, dSize.ToString("F2"));
            }
            else if (nSize >= 1024)
            {
                double dSize = (double)nSize / 1024;
                strString = String.Format(Resources.ProductResources.str_format_kb, dSize.ToString("F2"));
            }
            else
            {
                // Values under 1024, including 0, show the whole byte count with no decimals
                // through the bytes format.
                strString = String.Format(Resources.ProductResources.str_format_bytes, nSize.ToString());
            }

            return strString;
        }

        /// <summary>
        /// Uses the same thresholds and two-decimal output as FormatSize with per-second formats,
        /// but has no bytes-per-second branch: any rate under 1024, including 0, shows str_unknown.
        /// </summary>
        public static string FormatRate(ulong nRate)
        {
            string strString = String.Empty;

            // The ulong cast keeps 1024^4 out of int arithmetic here as well.
            if (nRate >= (ulong)1024 * 1024 * 1024 * 1024)
            {
                double dSize = (double)nRate / ((ulong)1024 * 1024 * 1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_tb_sec, dSize.ToString("F2"));
            }
            else if (nRate >= 1024 * 1024 * 1024)
            {
                double dSize = (double)nRate / (1024 * 1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_gb_sec, dSize.ToString("F2"));
            }
            else if (nRate >= 1024 * 1024)
            {
                double dSize = (double)nRate / (1024 * 1024);
                strString = String.Format(Resources.ProductResources.str_format_mb_sec, dSize.ToString("F2"));
            }
            else if (nRate >= 1024)
            {
                double dSize = (double)nRate / 1024;
                strString = String.Format(Resources.ProductResources.str_format_kb_sec, dSize.ToString("F2"));
            }
            else
            {
                strString = Resources.ProductResources.str_unknown;
            }

            return strString;
        }

        /// <summary>
        /// Turns a data-import notification into display text chosen by its Type; only some types
        /// read IntegerItem and StringItem, and unmatched types return "undefined!".
        /// </summary>
        public static string FormatDataImportString(VelneVik.DataImportNotification din)
        {
            string strString = "";

            switch (din.Type)
            {
                case DataImportNotificationType.DIT_Verify_Encryption_Complete:
                    strString = Resources.ProductResources.str_encryption_key_validated;
                    break;
                case DataImportNotificationType.DIT_Verify_Encryption_Failed:
                    strString = Resources.ProductResources.str_encryption_key_invalid;
                    break;
                case DataImportNotificationType.DIT_Imported_File:
                    // IntegerItem is cast to ulong and formatted through FormatSize, so the size
                    // is the first argument and the file name in StringItem is the second.
                    strString = String.Format(Resources.ProductResources.str_imported_file_of_size, FormatSize((ulong)din.IntegerItem), din.StringItem);
                    break;
                case DataImportNotificationType.DIT_Import_Failed:
                    // A non-empty StringItem selects the message naming the file along with
                    // IntegerItem; an empty one falls back to the generic failure text.
                    if (din.StringItem.Length > 0)
                    {
                        strString = String.Format(Resources.ProductResources.str_import_failed_on_file_with_error, din.StringItem, din.IntegerItem);
                    }
                    else
                    {
                        strString = Resources.ProductResources.str_import_failed;
                    }
                    break;
                case DataImportNotificationType.DIT_Imported_Final_count:
                    // IntegerItem is inserted as a raw number here, not through FormatSize.
                    strString = String.Format(Resources.ProductResources.str_import_complete_with_count, din.IntegerItem);
                    break;
                case DataImportNotificationType.DIT_User_Cancelled:
                    strString = Resources.ProductResources.str_import_cancelled_by_user;
                    break;
                default:
                    strString = "undefined!";
                    break;
            }

            return strString;
        }
    }
}
