/*
 * Plain property classes that describe a push notification, with no methods or checks, so any
 * property may be left null. ComNotifications wraps one message together with a nullable read flag
 * and id. Its Request tree nests a data payload, a general title and body, Android settings and
 * APNs settings. Several nested sections (Webpush, Android.Data, FcmOptions, LightSettings,
 * Apns.Headers) are kept as plain strings rather than typed objects.
 */
using System;

namespace ObroZa.Shared.Dtos.Notifications
{
    public class ComNotifications
    {
        /// <summary>
        /// The same request can be held here as a string and in RequestDto as typed objects;
        /// nothing in these classes keeps the two in step.
        /// </summary>
        public string Request { get; set; }
        public Request RequestDto { get; set; }
        /// <summary>
        /// Nullable, so an unset value (null) stays separate from an explicit false.
        /// </summary>
        public bool? IsRead { get; set; }
        public int? Id { get; set; }
    }

    public class Request
    {
        /// <summary>
        /// A single string, not a list, so any grouping of several tokens is left to whoever fills
        /// it.
        /// </summary>
        public string Tokens { get; set; }
        public Data Data { get; set; }
        public Notification Notification { get; set; }
        public Android Android { get; set; }
        public string Webpush { get; set; }
        public Apns Apns { get; set; }
    }

    public class Data
    {
        public string MessageId { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string ImageUrl { get; set; }
        public string ClickAction { get; set; }
    }

    public class Notification
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public string Image { get; set; }
    }

    public class Android
    {
        public string CollapseKey { get; set; }
        public string RestrictedPackageName { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// Typed as NotificationDetails, which adds Android-only display options to the title, body
        /// and image that the top-level Notification class also has.
        /// </summary>
        public NotificationDetails Notification { get; set; }
        public string FcmOptions { get; set; }
        public string Priority { get; set; }
        public string Ttl { get; set; }
    }

    public class NotificationDetails
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public string Icon { get; set; }
        public string Color { get; set; }
        public string Sound { get; set; }
        public string Tag { get; set; }
        public string Image { get; set; }
        public string ClickAction { get; set; }
        public string TitleLocKey { get; set; }
        public string TitleLocArgs { get; set; }
        public string BodyLocKey { get; set; }
        public string BodyLocArgs { get; set; }
        public string ChannelId { get; set; }
        public string Ticker { get; set; }
        public bool? Sticky { get; set; }
        public bool? LocalOnly { get; set; }
        public bool? DefaultVibrateTimings { get; set; }
        public bool? DefaultSound { get; set; }
        public string LightSettings { get; set; }
        public bool? DefaultLightSettings { get; set; }
        /// <summary>
        /// Kept as a string even though it names a count, so no numeric range is checked here.
        /// </summary>
        public string NotificationCount { get; set; }
        public string NotificationPriority { get; set; }
        public string Visibility { get; set; }
        public string VibrateTimings { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the UTC offset along with the time.
        /// </summary>
        public DateTimeOffset? EventTime { get; set; }
    }

    public class Apns
    {
        public string Headers { get; set; }
        public string FcmOptions { get; set; }
        public Payload Payload { get; set; }
    }

    public class Payload
    {
        public Aps Aps { get; set; }
    }

    public class Aps
    {
        public string Badge { get; set; }
        public string Category { get; set; }
        public string ThreadId { get; set; }
        public string Alert { get; set; }
        public string Sound { get; set; }
        /// <summary>
        /// Nullable int, so leaving it unset is different from setting it to 0.
        /// </summary>
        public int? ContentAvailable { get; set; }
        public int? MutableContent { get; set; }
    }
}
