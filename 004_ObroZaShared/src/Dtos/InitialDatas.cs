/*
 * Holds process-wide playback, activation and session state as public static fields that any code
 * can read or overwrite at any time, with no instance and no locking. Values persist for the life
 * of the process, so whatever one part of the app sets, such as ProductId or VideoSource, is what
 * the next reader sees until it is reassigned. The three key fields are composite format templates
 * with numbered placeholders. IS3ConfigDto describes storage connection settings and nests two
 * implementations with identical members.
 */
#nullable disable
using System;

namespace ObroZa.Shared.Dtos
{
    public class InitialData
    {
        //To set InitialData.ISLOCAL = false, whenever we deploy to server.
        public static bool ISLOCAL = false;

        public static string SERIALKEY = "";

        public static string AMSURL = "";

        public static string AMSURL1 = "";

        public static string StreamId = "";

        public static string Token = "";

        public static string Token1 = "";

        public static int ID = 0;

        public static bool IsHLS = false;

        public static string ContentName = "";

        /// <summary>
        /// Starts at 1 rather than 0, unlike the other numeric fields here.
        /// </summary>
        public static double speedratio = 1;

        public static string ProductName = "";

        public static int timestamp = 0;

        /// <summary>
        /// Starts null, as do JsonPath, DisplayName and the other strings without an initializer,
        /// unlike the fields set to an empty string.
        /// </summary>
        public static string userlog;

        /// <summary>
        /// Filled with string.Format, e.g. string.Format(activation_key, 7) gives "activation_u7".
        /// </summary>
        public static string activation_key = "activation_u{0}";

        public static string device_key = "device_u{0}";

        /// <summary>
        /// Takes two arguments in order: string.Format(product_key, 7, 42) gives "product_u7_p42",
        /// and passing only one argument throws FormatException.
        /// </summary>
        public static string product_key = "product_u{0}_p{1}";

        public static bool IsVoD = false;

        public static bool IsForMeet = false;

        public static string JsonPath;

        public static bool IsLastTimeStamp = false;

        public static bool IsFirstPlay = false;

        public static long initialWatchTime = 0;

        public static string DisplayName;

        /// <summary>
        /// Null until some code assigns the current source.
        /// </summary>
        public static Uri VideoSource = null;

        public static int ContentId = 0;

        public static int ProductId = 0;

        public static bool ChatForPublisher = false;

        public static string DeviceDetailsJson;

        public static long ExpiryDate = 0;

        public static bool IsModuleAvailable = false;

        public static bool IsDashPlay = false;

        public static bool IsRefresh = false;

        public static int ContentKey = 0;

        public static bool IsNewActivation = false;

        public static bool IsLogin = false;

        public static bool Success = false;

        public static string LastTimeStamp;

        /// <summary>
        /// A DateTime, so it starts at default(DateTime) rather than null, while LastTimeStamp
        /// beside it is a string.
        /// </summary>
        public static DateTime FirstTimeStamp;

        public static string TagTimeStamp1;

        public static string TagTimeStamp;

        public static int ChatStyle = 0;

        public static int ModuleId = 0;

        public static bool IsSignUrl = false;

        public static string SignUrl;

        public static int ProductIdforLive = 0;

        public static int ExamAttemptCount = 0;
    }
    /// <summary>
    /// Describes connection settings for an S3-compatible store; both nested classes implement it
    /// with the same seven auto-properties, so either can be passed wherever the interface is
    /// expected.
    /// </summary>
    public interface IS3ConfigDto
    {
        string S3Provider { get; set; }
        string AccessKey { get; set; }
        string AccessSecret { get; set; }
        string Region { get; set; }
        string BucketName { get; set; }
        string Endpoint { get; set; }
        string S3FilePath { get; set; }


        public class TenantS3Config : IS3ConfigDto
        {
            public string S3Provider { get; set; }
            public string AccessKey { get; set; }
            public string AccessSecret { get; set; }
            public string Region { get; set; }
            public string BucketName { get; set; }
            public string Endpoint { get; set; }
            public string S3FilePath { get; set; }
        }

        public class SoldatixS3Config : IS3ConfigDto
        {
            public string S3Provider { get; set; }
            public string AccessKey { get; set; }
            public string AccessSecret { get; set; }
            public string Region { get; set; }
            public string BucketName { get; set; }
            public string Endpoint { get; set; }
            public string S3FilePath { get; set; }
        }
    }


}
