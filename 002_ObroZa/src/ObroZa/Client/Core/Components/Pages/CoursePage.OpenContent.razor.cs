/*
 * Opens a course item in one of three ways and reports every refusal or failure through the shared
 * dialogTitle, dialogContent and isDialogOpen fields. Stored content stores its path in the static
 * AppConstants.LocalFilePath and reloads the course route with resume set. Exams first pass an
 * expiry check and a device check, then find or create a local Exam row and navigate to the exam
 * route. Server content is fetched with a Vod request, and a non-empty result takes the same path
 * as stored content. All methods read the page's Product and currentContent.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Localization;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Dtos.DrateTo;
using System.Net.Http.Headers;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage
{
    /// <summary>
    /// No update check happens here; the call goes straight to PlayContentAsync.
    /// </summary>
    private async Task CheckForContentUpdate(RioContentDto content)
    {
        await PlayContentAsync(content);
    }

    private async Task OpenContentUrlAsync()
    {
        if (!string.IsNullOrEmpty(currentContent.ContentUrl))
        {
            // The path travels through the static AppConstants.LocalFilePath rather than the query
            // string, and forceLoad false keeps the navigation inside the running app, so that
            // static value is still set when the course page reads it.
            AppConstants.LocalFilePath = currentContent.ContentUrl;
            // Interpolating the boolean true puts "resume=True" into the query string.
            NavigationManager.NavigateTo($"/course/{Product.Id}?contentid={currentContent.Id}&resume={true}", forceLoad: false);
            return;
        }

        // A null or empty ContentUrl reaches this point and only opens the dialog, without
        // navigating.
        dialogTitle = "No content found";
        dialogContent = "Content has not been uploaded yet. Please contact the administrator to add content.";
        isDialogOpen = true;
    }

    private async Task AddOrUpdateExamAsync()
    {
        try
        {
            // Expiry is checked before the device key, and either failure returns before any
            // database work.
            if (Product.IsExpired)
            {
                dialogTitle = "Product expired";
                dialogContent = "This product has expired. Please renew it to continue.";
                isDialogOpen = true;
                return;
            }
            if (Product.DeviceKey != AppConstants.DeviceKey)
            {
                dialogTitle = "Unable to open product";
                dialogContent = "This product is activated on another device.";
                isDialogOpen = true;
                return;
            }

            // A fresh context comes from the factory on each call.
            var dbContext = await ExamDbContextFactory.CreateDbContextAsync();

            Exam exam;
            // An exam row is created only when none exists for this user (userId) and exam
            // id; otherwise the stored row is reused, so it is saved before navigating to the exam
            // page.
            if (!dbContext.Exams.Any() || !dbContext.Exams.Any(e => e.UserId == userId && e.Id == currentContent.ExamId))
            {
                exam = new Exam
                {
                    Id = currentContent.ExamId,
                    ActivationId = Product.Id,
                    ContentId = currentContent.Id,
                    Name = currentContent.ExamName,
                    Code = currentContent.ExamCode,
                    ExamS3FilePath = currentContent.ExamS3FilePath,
                    TotalMarks = currentContent.ExamMaxMarks,
                    Duration = Utility.FormatTime(currentContent.ExamDurationInSeconds),
                    Description = currentContent.ShortDescription,
                    UserId = userId
                };

                await dbContext.AddAsync(exam);

                await dbContext.SaveChangesAsync();
            }
            else
            {
                // The lookup matches on both UserId and exam id, so each user gets their own row.
                exam = dbContext.Exams.SingleOrDefault(e => e.UserId == userId && e.Id == currentContent.ExamId);
            }

            // Only the exam id is passed in the route.
            NavigationManager.NavigateTo($"/exam/{exam.Id}");
        }
        catch (Exception exp)
        {
            // Any exception from the checks, database or navigation ends here, and the message
            // includes the exam id.
            dialogTitle = "Unable to open exam";
            dialogContent = $"The exam could not be opened: {exp.Message}. Exam id: {currentContent.ExamId}. Please contact the administrator.";
            isDialogOpen = true;
        }
    }

    /// <summary>
    /// async void: exceptions that escape the try are not observed by any caller.
    /// </summary>
    private async void FetchContent()
    {
        // The request names the activation, the content and this device's key.
        var vodReq = new Vod
        {
            ActivationId = Product.Id,
            ContentId = currentContent.Id,
            DeviceKey = AppConstants.DeviceKey,
        };


        try
        {
            // This is awaited before Retrieve2 runs, and its result is not used.
            await authTokenProvider.GetAccessTokenAsync();

            // The result is kept in the Source field and is also used as the local file path
            // below.
            Source = await contentController.Retrieve2(vodReq);
            if (!string.IsNullOrEmpty(Source))
            {
                AppConstants.LocalFilePath = Source;
                NavigationManager.NavigateTo($"/course/{Product.Id}?contentid={currentContent.Id}&resume={true}", forceLoad: false);
            }
            else
            {
                dialogTitle = "No content found";
                dialogContent = "Content has not been uploaded yet. Please contact the administrator to add content.";
                isDialogOpen = true;
            }
        }
        catch (Exception ex) when (ex is HttpRequestExceptionEx httpRequestExceptionEx)
        {
            dialogTitle = $"Unable to process request : {httpRequestExceptionEx.HttpCode}";
            dialogContent = "Unable to process the request. " + ex.Message;
            isDialogOpen = true;
        }
        catch (Exception ex)
        {
            dialogTitle = "Unable to process request";
            dialogContent = "Unable to process the request. " + ex.Message + " Please try again later.";
            isDialogOpen = true;
        }
    }

    private async Task Retry()
    {
        // Passing true forces a full reload of /course with reload=True.
        NavigationManager.NavigateTo($"/course?reload={true}", true);
    }
}
