/*
 * Handles the exam page's button clicks, moving a theory exam between two button labels. A click
 * on the first label confirms the pending attempt on the server, fetches the reviewed result and
 * stores its files on the exam. A click on the second label lets the user pick a file, uploads it
 * and registers it as the attempt's student sheet, then switches the label back. On success, both
 * paths save the changed TheoryExam through a new context from ExamDbContextFactory and re-render.
 * The view handlers store a path in AppConstants.LocalFilePath and publish it with GoToExamPage.
 */
using Downloader;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Extensions;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Files;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize]
public partial class ExamsPage
{
    private async Task ButtonDownload_Click(TheoryExam theoryExam)
    {
        // A new context is created on each click, so the attempt query and the save below share
        // one context.
        var examDbContext = await ExamDbContextFactory.CreateDbContextAsync();
        var accessToken = await authTokenProvider.GetAccessTokenAsync();
        // Attempts are matched on the exam id and on userId as the user id, so the list can
        // be empty or hold several rows.
        var exam = examDbContext.ExamAttempts.Where(a => a.ExamId == theoryExam.Id && a.UserId == userId).ToList();
        // Only attempts whose EStatus is below Done allow either action. If no attempts were
        // found, or all of them are Done, the else branch shows the one-time-only dialog.
        if (exam.Any(ea => ea.EStatus < (int)EStatus.Done))
        {
            if (theoryExam.ButtonName ==  "دریافت نمونه ها")
            {
          
           
                // Confirmation uses the first attempt still below Done, the same one picked for the
                // upload further down.
                var response = await productService.ConfirmAnswerSheetUpload(exam.First(ea => ea.EStatus < (int)EStatus.Done).Id, accessToken) as ExamSyncResponse;
                // A missing EntityId means the confirmation was not accepted, and nothing else on
                // the page changes.
                if (response is not null && response.EntityId.HasValue)
                {
                    // The id returned by the confirmation, not the attempt id, is used to fetch
                    // the reviewed response.
                    var response2 = await productService.GetTheoryExamResponse<TheoryExamResponse>(response.EntityId.GetValueOrDefault(), accessToken) as EntityObjectDto<TheoryExamResponse>;

                    
                    if (response2 is not null && response2.Entity is not null)
                    {
                        var x = response2.Entity;

                        {
                            // Switching to this label routes the next click to the upload branch
                            // below.
                            theoryExam.ButtonName = "نمایش نتیجه بازبینی";


                            // Only the view button stays visible in the reviewed state. Upload and
                            // delete are hidden.
                            theoryExam.UploadButtonVisibility = false;

                            theoryExam.DeleteButtonVisibility = false;


                            theoryExam.ViewButtonVisibility = true;
                            theoryExam.FileIcon = "fa fa-file-alt";


                            theoryExam.FilePath = x.StudentSheet;

                            theoryExam.RejectionReason = x.Comment?.ToString();

                            // Status holds the enum name as text, not its number.
                            theoryExam.Status = EStatus.Done.ToString();
                            theoryExam.ModelAnswerPaper = x.ExamModelAnswerFile;
                            theoryExam.QuestionPaper = x.ExamQuestionPaperFile;

                            // Update marks the whole TheoryExam as modified in this context, so
                            // every field set above is written.
                            examDbContext.Update(theoryExam);
                             await examDbContext.SaveChangesAsync();

                            // InvokeAsync runs StateHasChanged on the renderer's context after the
                            // awaited calls.
                            await InvokeAsync(() => StateHasChanged());

                        }
                    }
                }

                // Returning here keeps the first-label click from falling through to the upload
                // logic, even when either response is missing.
                return;
            }
            else if (theoryExam.ButtonName == "نمایش نتیجه بازبینی")
            {
                // A null result or an empty FilePath means the user picked no file, and the cancel
                // dialog is shown.
                var uploadedFile = await filePickerService.GetFileAsync("uploads", "upload");

                if (uploadedFile != null && !string.IsNullOrEmpty(uploadedFile.FilePath))
                {
                    var response = await productService.UploadFileAsync(uploadedFile.FilePath, accessToken);

                    // The upload reply is used both as a success check and as the stored sheet
                    // path. It is accepted only if it contains ".SubmitApp".
                    if (response is not null && response.Contains(".SubmitApp"))
                    {
                        var response2 = await productService.UploadExamData(new UploadExamData<UploadStudentSheet>
                        {
                            EntityId = exam?.FirstOrDefault(ea => ea.EStatus < (int)EStatus.Done).Id,
                            Entity = new UploadStudentSheet
                            {
                                ActivationId = theoryExam.ActivationId,
                                ContentId = theoryExam.ContentId,
                                EStatus = (int)EStatus.Processing,
                                StudentSheet = response,

                            },

                        }, accessToken) as ExamSyncResponse;

                        // A zero or missing EntityId counts as rejected. The exam keeps its state
                        // and no dialog opens.
                        if (response2 is not null && response2.EntityId.GetValueOrDefault() != 0)
                        {

                            dialogMessage = "فایل پاسخ برگ با موفقیت آپلود گردید";
                            dialogTitle = "بارگذاری پاسخ برگ";
                            isDialogOpen = true;

                            theoryExam.DeleteButtonVisibility = true;
                            theoryExam.ViewButtonVisibility = true;
                            theoryExam.Status = EStatus.Processing.ToString();
                            // Setting the label back to the first one means the next click
                            // confirms this upload.
                            theoryExam.ButtonName = "دریافت نمونه ها";
                            theoryExam.FilePath = response;

                            examDbContext.Update(theoryExam);
                            await examDbContext.SaveChangesAsync();

                            await InvokeAsync(() => StateHasChanged());
                        }

                    }
                }
                else
                {
                    // This branch runs only when no file was picked. Upload replies that fail the
                    // checks above skip it.
                    dialogMessage = "بروز خطایی در ارسال فایل رخ داده است";
                    dialogTitle = "بارگذاری پاسخ برگ لغو شد";
                    isDialogOpen = true;
                }


            }

        }
        else
        {
            // The dialog body comes from RespondTheoryExamCommentsHandler.GeneralDefaultComment,
            // not from a literal here.
            dialogMessage = RespondTheoryExamCommentsHandler.GeneralDefaultComment;
            dialogTitle = "هر آزمون تنها یکبار قابل دریافت می باشد";
            isDialogOpen = true;
        }


       


    }
    private async Task ButtonViewStudentSheet_Click(TheoryExam theoryExam)
    {
        // The path is stored in the static AppConstants.LocalFilePath and also sent as the message
        // payload, so a subscriber can read it either way.
        AppConstants.LocalFilePath = theoryExam.FilePath;
        PubSubService.Publish(PubSubMessageTypes.GoToExamPage, theoryExam.FilePath);
    }

    private async Task ButtonViewModelAnswerSheet_Click(TheoryExam theoryExam)
    {
        // This is the same hand-off as the student sheet, but it passes the model answer file
        // saved by the first-label branch.
        AppConstants.LocalFilePath = theoryExam.ModelAnswerPaper;
        PubSubService.Publish(PubSubMessageTypes.GoToExamPage, theoryExam.ModelAnswerPaper);
    }

    private async Task ButtonViewQuestionSheet_Click(TheoryExam theoryExam)
    {
        // This passes the question paper file, also saved by the first-label branch.
        AppConstants.LocalFilePath = theoryExam.QuestionPaper;
        PubSubService.Publish(PubSubMessageTypes.GoToExamPage, theoryExam.QuestionPaper);
    }

    /// <summary>
    /// Hands the practical exam's file to the shell the same way as the sheet buttons above.
    /// </summary>
    private Task ExportExamAsync(Exam exam)
    {
        AppConstants.LocalFilePath = exam.ExamS3FilePath;
        PubSubService.Publish(PubSubMessageTypes.GoToExamPage, exam.ExamS3FilePath);
        // Nothing here is awaited, so a completed task is returned directly.
        return Task.CompletedTask;
    }
}
