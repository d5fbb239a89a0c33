/*
 * Holds per-content usage figures and derives balances and display strings from them. The
 * constructors store the opens and watch-time credits and debits. The totals, balances, TimeSpans
 * and messages are computed afresh on every read, so changing a settable debit shows up at once.
 * The longer constructor is the one that fills the watch-time members; the shorter one leaves them
 * at their defaults.
 */
#nullable enable
using System;

namespace ObroZa.Shared.Dtos
{
    public class ContentValidationTrackingModel
    {
        /// <summary>
        /// Sets only the four opens figures, so WatchTimeCreditFromSerialKey stays null and every
        /// other watch-time number stays zero.
        /// </summary>
        public ContentValidationTrackingModel(
            long opensCreditFromSerialKey,
            long opensCreditAdditionalFromAnalytics,
            long opensDebitFromAnalytics,
            long opensDebitFromAnalyticsDetails)
        {
            OpensCreditFromSerialKey = opensCreditFromSerialKey;
            OpensCreditAdditionalFromAnalytics = opensCreditAdditionalFromAnalytics;
            OpensDebitFromAnalytics = opensDebitFromAnalytics;
            OpensDebitFromAnalyticsDetails = opensDebitFromAnalyticsDetails;
        }

        public ContentValidationTrackingModel(
            long opensCreditFromSerialKey,
            long opensCreditAdditionalFromAnalytics,
            long opensDebitFromAnalytics,
            long opensDebitFromAnalyticsDetails ,
            float? watchTimeCreditFromSerialKey,
            float watchTimeCreditAdditionalFromAnalytics,
            long watchTimeInSecondsFromContent,
            long watchTimeInSecondsDebitFromAnalytics,
            long watchTimeInSecondsDebitFromAnalyticsDetails,
            long watchTimeInHoursCreditForProduct,
            long watchTimeInSecondsDebitForProduct,
            int? eWatchTimeType)
        {
            OpensCreditFromSerialKey = opensCreditFromSerialKey;
            OpensCreditAdditionalFromAnalytics = opensCreditAdditionalFromAnalytics;
            OpensDebitFromAnalytics = opensDebitFromAnalytics;
            OpensDebitFromAnalyticsDetails = opensDebitFromAnalyticsDetails;
            WatchTimeCreditFromSerialKey = watchTimeCreditFromSerialKey;
            WatchTimeCreditAdditionalFromAnalytics = watchTimeCreditAdditionalFromAnalytics;
            WatchTimeInSecondsFromContent = watchTimeInSecondsFromContent;
            WatchTimeInSecondsDebitFromAnalytics = watchTimeInSecondsDebitFromAnalytics;
            WatchTimeInSecondsDebitFromAnalyticsDetails = watchTimeInSecondsDebitFromAnalyticsDetails;
            WatchTimeInHoursCreditForProduct = watchTimeInHoursCreditForProduct;
            WatchTimeInSecondsDebitForProduct = watchTimeInSecondsDebitForProduct;
            EWatchTimeType = eWatchTimeType;
        }

        public long OpensCreditFromSerialKey { get; private set; }
        public long OpensCreditAdditionalFromAnalytics { get; private set; }

        public long OpensDebitFromAnalytics { get; private set; }

        /// <summary>
        /// Publicly settable, unlike the other opens figures, so callers can add detail debits
        /// after construction and OpensDebitTotal and OpensBalanceTotal follow.
        /// </summary>
        public long OpensDebitFromAnalyticsDetails { get; set; }

        public long OpensCreditTotal => OpensCreditFromSerialKey + OpensCreditAdditionalFromAnalytics;

        public long OpensDebitTotal => OpensDebitFromAnalytics + OpensDebitFromAnalyticsDetails;

        public long OpensBalanceTotal => OpensCreditTotal - OpensDebitTotal;

        public string OpensBalanceTotalTitle => "Opens for Content";

        /// <summary>
        /// Shows the balance minus one: with credits 8 + 2 and debits 3 + 0 the balance is 7 and
        /// the text reads "Opens Left: 6 out of 10".
        /// </summary>
        public string OpensBalanceTotalMessage => $"Opens Left: {OpensBalanceTotal - 1} out of {OpensCreditTotal}";


        public float? WatchTimeCreditFromSerialKey { get; private set; }
        public float WatchTimeCreditAdditionalFromAnalytics { get; private set; }

        /// <summary>
        /// Null whenever the serial-key credit is null, even if the additional analytics credit is
        /// non-zero, because the additional credit is only ever added to a present serial-key
        /// credit.
        /// </summary>
        public float? WatchTimeCreditTotal => WatchTimeCreditFromSerialKey is null ? null : WatchTimeCreditFromSerialKey + WatchTimeCreditAdditionalFromAnalytics;

        public long WatchTimeInSecondsFromContent { get; private set; }

        /// <summary>
        /// Scales the content length by the credit multiplier, e.g. 3600 s × (1.5 + 0.5) = 7200.
        /// The fraction is truncated by the cast. When WatchTimeCreditTotal is null, the explicit
        /// conversion from float? to long throws InvalidOperationException, so this and everything
        /// built on it need a non-null serial-key credit.
        /// </summary>
        public long WatchTimeInSecondsCreditTotal => (long)(WatchTimeInSecondsFromContent * WatchTimeCreditTotal);

        public TimeSpan WatchTimeInSecondsCreditTotalTimeSpan => TimeSpan.FromSeconds(WatchTimeInSecondsCreditTotal);

        public long WatchTimeInHoursCreditForProduct { get; private set; }

        /// <summary>
        /// Converts the hour credit to seconds, e.g. 2 h gives 7200 s.
        /// </summary>
        public long WatchTimeInSecondsCreditForProduct => WatchTimeInHoursCreditForProduct * 3600;

        public long WatchTimeInSecondsDebitForProduct { get; set; }

        public long WatchTimeInSecondsBalanceForProduct => WatchTimeInSecondsCreditForProduct - WatchTimeInSecondsDebitForProduct;

        public string WatchTimeInSecondsBalanceForProductTitle => "WatchTime for Product";

        public TimeSpan WatchTimeInSecondsDebitForProductTimeSpan => TimeSpan.FromSeconds(WatchTimeInSecondsDebitForProduct);
        public TimeSpan WatchTimeInSecondsCreditForProductTimeSpan => TimeSpan.FromSeconds(WatchTimeInSecondsCreditForProduct);

        /// <summary>
        /// Empty when no hour credit is set (zero or negative). Hours come from TotalHours rather
        /// than Hours, so durations past a day keep counting, e.g. 90000 s formats as
        /// "25h:00m:00s". D2 pads each part to two digits.
        /// </summary>
        public string WatchTimeInSecondsBalanceForProductMessage => WatchTimeInHoursCreditForProduct <= 0 ? "" : $"Product Total WatchTime consumed : {string.Format("{0:D2}h:{1:D2}m:{2:D2}s", (int)WatchTimeInSecondsDebitForProductTimeSpan.TotalHours, WatchTimeInSecondsDebitForProductTimeSpan.Minutes, WatchTimeInSecondsDebitForProductTimeSpan.Seconds)} out of: {string.Format("{0:D2}h:{1:D2}m:{2:D2}s", (int)WatchTimeInSecondsCreditForProductTimeSpan.TotalHours, WatchTimeInSecondsCreditForProductTimeSpan.Minutes, WatchTimeInSecondsCreditForProductTimeSpan.Seconds)}";


        public long WatchTimeInSecondsDebitFromAnalytics { get; private set; }

        public long WatchTimeInSecondsDebitFromAnalyticsDetails { get; set; }
        public long WatchTimeInSecondsDebitTotal => WatchTimeInSecondsDebitFromAnalytics + WatchTimeInSecondsDebitFromAnalyticsDetails;


        public TimeSpan WatchTimeInSecondsDebitTotalTimeSpan => TimeSpan.FromSeconds(WatchTimeInSecondsDebitTotal);

        /// <summary>
        /// Can go negative when debits exceed the scaled credit, since nothing clamps it.
        /// </summary>
        public long WatchTimeInSecondsBalanceTotal => WatchTimeInSecondsCreditTotal - WatchTimeInSecondsDebitTotal;

        public string WatchTimeInSecondsBalanceTotalTitle => "WatchTime for Content";

        /// <summary>
        /// Uses the same h:m:s layout as the product message, but it has no empty case. It
        /// therefore reads WatchTimeInSecondsCreditTotal and carries the same non-null credit
        /// requirement.
        /// </summary>
        public string WatchTimeInSecondsBalanceTotalMessage => $"WatchTime consumed: {string.Format("{0:D2}h:{1:D2}m:{2:D2}s", (int)WatchTimeInSecondsDebitTotalTimeSpan.TotalHours, WatchTimeInSecondsDebitTotalTimeSpan.Minutes, WatchTimeInSecondsDebitTotalTimeSpan.Seconds)} out of {string.Format("{0:D2}h:{1:D2}m:{2:D2}s", (int)WatchTimeInSecondsCreditTotalTimeSpan.TotalHours, WatchTimeInSecondsCreditTotalTimeSpan.Minutes, WatchTimeInSecondsCreditTotalTimeSpan.Seconds)}";

        public int? EWatchTimeType { get; set; }
     
        public long WatchTimeInSecondsDebitForAnalyticsLog { get; set; }
        public string? AllowedDevices { get; set; }
        public bool AllowSecondScreen { get; set; }

        public override string ToString()
        {
            // Joins the opens and content watch-time messages with a hyphen. ToString therefore
            // also needs a non-null serial-key credit.
            return $"{OpensBalanceTotalMessage}-{WatchTimeInSecondsBalanceTotalMessage}";
        }
    }
}
