/*
 * Builds exam report links for an exam page. Assigning ExamDetails triggers PullReportUrl. It
 * picks the lowest-Id attempt that is neither evaluated nor absent, then writes a query-string URL
 * into StatusMessage. ShowReport formats a separate report string from the highest-Id attempt that
 * is present or evaluated. Both methods read the access token from the auth provider and the user
 * id from storage, so those services must be injected before ExamDetails is set.
 */
using System.Windows;
using App2;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using ObroZa.Client.Windows.Pages;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Services.Contracts;
using ObroZa.Client.Windows.Utils;

namespace ObroZa.Client.Windows.PageModels;

public partial class ShowMCQExamPageModel : ObservableObject
{
    [ObservableProperty]
    string statusMessage;

	[AutoInject] 
	readonly IAuthTokenProvider _authTokenProvider;

    [AutoInject]
    public readonly IStorageService _settingsService;

    [ObservableProperty]
    ActiveExamDetailsDto examDetails;

    public int examattemptId { get; set; }
    private readonly BCCrypt bccrypt = new BCCrypt();
    
    /// <summary>
    /// The toolkit calls this after ExamDetails changes. A null value leaves StatusMessage
    /// untouched, and anything escaping PullReportUrl is swallowed here.
    /// </summary>
    async partial void OnExamDetailsChanged(ActiveExamDetailsDto value)
    {
        try
        {
            if (value != null)
            {
                ExamDetails = value;
                await PullReportUrl();
            }
        }
        catch(Exception)
        {
        }
    }
    public async Task<string> ShowReport()
    {
        // Uses the latest finished attempt. For example, Ids 3 (Present) and 7 (Evaluated) give 7,
        // and no such attempt gives 0.
        var exattempt = ExamDetails.examAttemptList.ExamAttempts
            .Where(x=>x.EStatus == (int)EAttemptStatus.Present || x.EStatus == (int)EAttemptStatus.Evaluated).Any()
            ? ExamDetails.examAttemptList.ExamAttempts
                .Where(x=>x.EStatus == (int)EAttemptStatus.Present || x.EStatus == (int)EAttemptStatus.Evaluated).Max(x => x.Id)
            : 0;
        var accessToken = (await _authTokenProvider.GetAccessTokenAsync()).ToString();
        int userId = Convert.ToInt32(await _settingsService.GetItem("UserId"));
        var label = ResourceStrings.GetString(2462);
        // The format resource gets the label, user id, token and attempt id as arguments 0 to 3.
        string Marks = string.Format(ResourceStrings.GetString(2469), label, userId.ToString(), accessToken, exattempt);
        return Marks;
    }

    private async Task PullReportUrl()
    {
        try
        {
            // Uses the earliest pending attempt. For example, Ids 4 and 9, both pending, give 4.
            examattemptId = ExamDetails.examAttemptList.ExamAttempts
                .Where(x=>x.EStatus != (int)EAttemptStatus.Evaluated && x.EStatus != (int)EAttemptStatus.Absent).Any()
                ? ExamDetails.examAttemptList.ExamAttempts
                    .Where(x=>x.EStatus != (int)EAttemptStatus.Evaluated && x.EStatus != (int)EAttemptStatus.Absent).Min(x => x.Id)
                : 0;

            // When every attempt is evaluated or absent, the Id is 0 and StatusMessage keeps its
            // previous value.
            if(examattemptId != 0){
                var token =await _authTokenProvider.GetAccessTokenAsync();
                var userId = Convert.ToInt32(await _settingsService.GetItem("UserId"));
                var contentId = Convert.ToInt32(ExamDetails.ActiveContent.Id);
                var productId = ExamDetails.ActiveProduct.Id;
                var prefix = ResourceStrings.GetString(3816);
                StatusMessage = $"{prefix}?msteams=true&content={contentId}&imcc_id={examattemptId}&user_id={userId}&access_key={token}&sID={productId}";
            }
        }
        catch(Exception ex)
        {
            // Failures, such as a null ActiveContent, ActiveProduct or attempt list, are shown in
            // a dialog and not rethrown.
            await CustomDialog.ShowAsync("Mock Test", ex.Message);
        }
    }
       public static string Confkey()
        {
            string key = "YOUR_ENCRYPTION_KEY";

            return key;
        }
        private string Encryption(string value)
        {
            return bccrypt.AESEncryption(value, Confkey(), false);
        }

}
