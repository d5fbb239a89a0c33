/*
 * Builds a statistics text for one piece of course content and opens a dialog with it. Analytics
 * and analytics details are fetched for the content, product, user and activation ids, with empty
 * objects used when either lookup returns null. These, the activation-wide watch time debit and
 * the product's serial key limits go into a ContentValidationTrackingModel, whose totals and
 * messages are formatted according to the content type. The result is stored in dialogTitle,
 * dialogContent and isDialogOpen.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Model;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Helpers;
using System;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages
{

    [Authorize]
    public partial class CoursePage : AppComponentBase ,IDisposable
    {

        /// <summary>
        /// Awaits three data service calls in sequence, then fills the dialog fields from their
        /// results.
        /// </summary>
        private async Task GetStatistics(RioContentDto Content)
        {
            string statisticsText = "";

            // The same four ids key both analytics lookups below.
            int UserId = Convert.ToInt32(Product.UserId);

            int contentId = Convert.ToInt32(Content.Id);
            int ProductId = Convert.ToInt32(Product.ProductId);
            int ActivationId = Product.Id;

            Analytics21 analytics = await dataService.GetAnalytics21ById(contentId, ProductId, UserId, ActivationId);
            // Replacing a null with a new instance lets the model below read the object's default
            // values instead of dereferencing null.
            if (analytics == null)
            {
                analytics = new Analytics21();
            }

            AnalyticsDetails21 analyticsDetails = await dataService.GetAnalyticsDetailsById(contentId, ProductId, UserId, ActivationId);
            if (analyticsDetails == null)
            {
                analyticsDetails = new AnalyticsDetails21();
            }

            // Keyed only by the activation id, so this debit covers the whole product activation,
            // not just this content.
            var CourseWatchTimeInSecondsDebitForProductByActivationId = await dataService.WatchTimeInSecondsDebitForProductByActivationId(Product.Id);

            // Argument order matters: opens values first (serial key, additional, consumed,
            // details), then watch time values, then the total allowed duration, the activation
            // debit and the watch time type.
            ContentValidationTrackingModel model = new ContentValidationTrackingModel(Convert.ToInt64(Product.SerialKeyOpens), analytics.AdditionalOpens, analytics.ConsumedOpens, analyticsDetails.OpensDetails,
                Convert.ToInt64(Product.SerialKeyWatchTime), analytics.AdditionalWatchTime, Content.DurationInSeconds, analytics.ConsumedWatchTime, analyticsDetails.WatchTimeInSecondsDetails, Convert.ToInt64(Product.SerialKeyTotalAllowedDuration), CourseWatchTimeInSecondsDebitForProductByActivationId, Convert.ToInt32(Product.SerialKeyEWatchTimeType));

            string fileSize = Content.FileSizeinString;


            TimeSpan time = TimeSpan.FromSeconds(Content.DurationInSeconds);
            // For example, 3725 seconds gives 01h:02m:05s; TimeSpan.Hours stays in 0–23, so 90000
            // seconds shows as 01h:00m:00s.
            string formattedTime = string.Format("{0:00}h:{1:00}m:{2:00}s", time.Hours, time.Minutes, time.Seconds);

            long OpensCreditTotal = model.OpensCreditTotal;
            long OpensDebitTotal = model.OpensDebitTotal;
            long WatchTimeInSecondsCreditTotal = model.WatchTimeInSecondsCreditTotal;
            string WatchTimeInSecondsCreditTotal1 = WatchTimeInSecondsCreditTotal.ToString() ?? "";
            string OpensBalanceTotalMessage = model.OpensBalanceTotalMessage;
            string WatchTimeInSecondsBalanceTotalMessage = model.WatchTimeInSecondsBalanceTotalMessage;

            // EContentType is an int compared against enum casts; any type not listed leaves
            // statisticsText empty, yet the dialog still opens.
            switch (Content.EContentType)
            {
                case (int)RioContentType.Document:
                case (int)RioContentType.Slide:
                    statisticsText = $"{Content.Title}{Environment.NewLine}{Environment.NewLine} {Constants.FileSize}: {fileSize} {Environment.NewLine}{Environment.NewLine} {Constants.Duration}: {formattedTime}  {Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalAllowed}: {OpensCreditTotal} {Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalUsed}: {OpensDebitTotal} {Environment.NewLine}{Environment.NewLine} {Constants.WatchTimeTotalAllowed}: {WatchTimeInSecondsCreditTotal1} {Environment.NewLine}{Environment.NewLine} {Constants.WatchTimeTotalUsed}: {WatchTimeInSecondsBalanceTotalMessage}";

                    break;
                case (int)RioContentType.Audio:
                    statisticsText = $"{Content.Title}{Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalAllowed}: {OpensCreditTotal} {Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalUsed}: {OpensDebitTotal} {Environment.NewLine}{Environment.NewLine}";

                    break;
                case (int)RioContentType.MCQExam:
                    statisticsText = $"{Content.Title}{Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalAllowed}: {OpensCreditTotal} {Environment.NewLine}{Environment.NewLine} {Constants.OpensTotalUsed}: {OpensDebitTotal} {Environment.NewLine}{Environment.NewLine}";
                    break;
                // This case uses only exam fields and no title; casting to object gives both
                // conditional branches one type, so zero negative marks prints Constants.No.
                case (int)RioContentType.TutorMark:
                    statisticsText = $"{Constants.Marks}: {Content.ExamMaxMarks} {Environment.NewLine}{Environment.NewLine} {Constants.Duration}: {Utility.FormatTime(Content.ExamDurationInSeconds)}  {Environment.NewLine}{Environment.NewLine} {Constants.ExamAttempts}: {Content.ExamAttemptCount} {Environment.NewLine}{Environment.NewLine} {Constants.ExamNegativeMarking}: {(Content.ExamNegativeMarks != 0 ? (object)Content.ExamNegativeMarks : Constants.No)}";
                    break;

            }
            // The title is the product name, while the content title appears inside the text for
            // the other cases.
            dialogTitle = Content.ProductName;
            dialogContent = statisticsText;
            isDialogOpen = true;
        }
    }

}
