/*
 * Decides how the course page opens a chosen piece of content: PDF files, media that needs
 * autoplay, and online assignments. Each path first checks whether the content was downloaded or
 * whether the product's serial-key access status allows it. When access passes, the content goes
 * to the PDF page, to navigation, or to autoplayService. When it fails, the shared dialogTitle,
 * dialogContent and isDialogOpen fields are set so the page shows a message instead.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Dtos.PageDtos;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Client.Core.Components.Pages;

public partial class CoursePage : IDisposable
{
    private async Task ShowDownloadedContentAsync()
    {
        var showPageRequest = new ShowPageRequest
        {
            Product = Product,
            Content = currentContent
        };

        if (currentContent.IsDownloadedfile)
        {
            // GetFilePathAndName returns an array, and only its first element is used as the path.
            // MAUI builds read the path from DownloadUrl; every other platform reads it from
            // ContentUrl.
            showPageRequest.FilePath = Utility.GetFilePathAndName(AppConstants.Platform == AppConstants.PlatformMaui ? currentContent.DownloadUrl : currentContent.ContentUrl)[0];
            // The request goes out through the pub/sub topic "ShowPdfPage" rather than by
            // navigation, so whichever component subscribes to that topic opens the file.
            PubSubService.Publish("ShowPdfPage", showPageRequest);
        }
        else
        {
            dialogTitle = "دسترسی نداری";
            dialogContent = "محتوای انتخابی مربوط به دوره های فعال شما ندارد لطفا فعال سازی سرویس جدید خود را بررسی کنید.";
            isDialogOpen = true;
        }
    }

    private async Task LoadPdfAsync()
    {
        // The tracking service is given the current content before validation runs. If ValidatePdf
        // returns false, the method ends quietly and no dialog is shown.
        contentTrackingService.CurrentContent = currentContent;

        if (await contentTrackingService.ValidatePdf())
        {
            var showPageRequest = new ShowPageRequest
            {
                Product = Product,
                Content = currentContent
            };

            if (currentContent.IsDownloadedfile)
            {
                showPageRequest.FilePath = Utility.GetFilePathAndName(AppConstants.Platform == AppConstants.PlatformMaui ? currentContent.DownloadUrl : currentContent.ContentUrl)[0];

                // The path is also stored in the static AppConstants.LocalFilePath, so it stays
                // visible to other code after this navigation.
                AppConstants.LocalFilePath = showPageRequest.FilePath;

                // The bool interpolates as "True", so the relative URI becomes "?message=True".
                // Both flags are false, so there is no forced full reload and no history
                // replacement.
                NavigationManager.NavigateTo($"?message={true}", false, false);
            }
            else
            {
                dialogTitle = "دسترسی نداری";
                dialogContent = "محتوای انتخابی مربوط به دوره های فعال شما ندارد لطفا فعال سازی سرویس جدید خود را بررسی کنید.";
                isDialogOpen = true;
            }
        }
    }

    private async Task StopDownloadingContentAsync(RioContentDto content)
    {
        // currentContent is updated before the download stops, so the page reflects the content
        // being cancelled.
        currentContent = content;
        await downloadService.StopDownload(content);
    }

    private async Task LoadAssignmentAsync(RioContentDto contentDto)
    {
        try
        {
            currentContent = contentDto;
            DisplayTitle = currentContent.Title;

            var isPdfAccess = Product?.SerialKeyAccessStatus == (int)SerialKeyAccessStatusType.PdfAccess;
            if (isPdfAccess)
            {
                var videoUrl = currentContent.ContentUrl;
                var ext = currentContent?.ContentType;
                // Audio or video content is refused under PDF-only access when its source URL is
                // empty. Android checks DownloadUrl and other platforms check ContentUrl. For
                // example, an MP4 with an empty ContentUrl on a non-Android platform shows the
                // dialog and returns before autoplay starts.
                if ((ext == AppConstants.VideoExtention || ext == AppConstants.MP3Extenstion || ext == AppConstants.MP4Extenstion || ext == AppConstants.WAVExtenstion) &&
                     (AppConstants.Platform == AppConstants.PlatformBlazorAndroid ? string.IsNullOrEmpty(currentContent.DownloadUrl) : string.IsNullOrEmpty(videoUrl)))
                {
                    dialogTitle = "روش دسترسی صحیح نیست";
                    dialogContent = "کد دسترسی شما فقط برای مشاهده محتوای پی دی اف و فایل صوتی می باشد. برای مشاهده این فایل باید از کد دسترسی مخصوص ویدیو استفاده کنید";
                    isDialogOpen = true;
                    return;
                }

                await autoplayService.Init(currentContent, Product, NavigationManager);
                isDownloading = true;
            }

            // This check is separate from the PDF-access one. After a PdfAccess autoplay, status
            // is neither Both nor null, so the else branch below does nothing more.
            if (Product?.SerialKeyAccessStatus == (int)SerialKeyAccessStatusType.Both)
            {
                if (Product.SerialKeyItems != null)
                {
                    // Content is playable only if its Id appears in the product's SerialKeyItems.
                    if (Array.Exists(Product.SerialKeyItems, element => element == currentContent.Id))
                    {
                        await autoplayService.Init(currentContent, Product, NavigationManager);
                        isDownloading = true;
                    }
                    else
                    {
                        dialogTitle = "محتوای قابل دسترس نیست";
                        dialogContent = "محتوای انتخابی مربوط به دوره های فعال شما ندارد لطفا فعال سازی سرویس جدید خود را بررسی کنید.";
                        isDialogOpen = true;
                    }
                }
                else
                {
                    dialogTitle = "دسترسی نداری";
                    dialogContent = "محتوای بارگذاری شده همخوانی با دوره های فعال شما ندارد لطفا فعال سازی سرویس جدید خود را بررسی کنید در صورت وجود مشکل با بخش پشتیبانی تماس بگیرید.";
                    isDialogOpen = true;
                }

            }
            else
            {
                // Only a missing access status (including a null Product) reaches this dialog.
                // Other non-Both statuses fall through with no message.
                if (Product?.SerialKeyAccessStatus is null)
                {
                    dialogTitle = "این محتوا رو باز نکردی";
                    dialogContent = "این قسمت رو باید بعد از مطالعه کتاب و حل کردن تمرین های پایان آن به صورت آزمون آنلاین حل کنی و در انتهای آزمون روی دکمه ثبت کلیک کنی تا زیر بنای تحلیلی ما برای بررسی سطح تسلطت و میزان آمادگی شما برای شرکت در آزمون محاسبه شود. موفق و پیروز باشی.";
                    isDialogOpen = true;
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception is shown to the user along with the content Id, instead of being
            // thrown from the handler.
            dialogTitle = "خطایی در بارگذاری محتوا به وجود آمده";
            dialogContent = $"خطایی در بارگذاری محتوا به وجود آمده {ex.Message} , شناسه ی محتوا : {contentDto.Id}";
            isDialogOpen = true;
        }
    }

    private async Task LoadExamAttemptsAsync()
    {
        var db = await ExamDbContextFactory.CreateDbContextAsync();

        // Attempts are filtered by userId as the user id; the count is taken after loading
        // all matching rows.
        var count = (await db.ExamAttempts.Where(x => x.UserId == userId).ToListAsync()).Count;

        StateHasChanged();
    }
}
