/*
 * Syncs theory exam attempt status from the product service into the local exam database, and
 * collects the top-level contents of a device's unexpired products. UpdateExamStatus fetches
 * attempts for each exam and asks for a new attempt list when none come back. It then replaces the
 * stored attempts and marks exams whose checking is completed. GetProductContents reads the
 * product rows for the device and the current user; any error is shown through the dialog fields.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Exams
{

#pragma warning disable CA1506

    public partial class ExamsPage
    {

        private async Task UpdateExamStatus(TheoryExam[] theoryExams)
        {
            var examDbContext = await ExamDbContextFactory.CreateDbContextAsync();
            var accessToken = await authTokenProvider.GetAccessTokenAsync();
            foreach (var theoryExam in theoryExams)
            {
                // A null ContentId is sent as 0 because of GetValueOrDefault.
                var examAttempts = await productService.GetTheoryExamAttemptList(theoryExam.ActivationId, theoryExam.ContentId.GetValueOrDefault(), accessToken);

                if (examAttempts is null || examAttempts.Count == 0)
                {
                    // When no attempts are returned, the ExamAttempts from AddExamResponse take
                    // their place.
                    examAttempts = (await productService.AddExamResponse(theoryExam.ActivationId, theoryExam.ContentId.GetValueOrDefault(), accessToken)).ExamAttempts;
                }

                if (examAttempts is not null && examAttempts.Count > 0)
                {
                    // Local rows are changed only when the returned list has an attempt for this
                    // exam; otherwise nothing is saved for it.
                    if (examAttempts.Any(ea => ea.ExamId == theoryExam.Id))
                    {
                        // ExecuteDelete runs at once against the database and bypasses change
                        // tracking, clearing this user's old attempts before the fresh list is
                        // added.
                        examDbContext.ExamAttempts.Where(ea => ea.ExamId == theoryExam.Id && ea.UserId == theoryExam.UserId).ExecuteDelete();
                        if (examAttempts.Any(ea => ea.EStatus == (int)EStatus.CheckingCompleted))
                        {
                            theoryExam.ReortButtonVisibility = true;
                            // The teacher sheet is taken from the first attempt in the list
                            // that has the completed status.
                            theoryExam.CheckedAnswerPaper = examAttempts.First(ea => ea.EStatus == (int)EStatus.CheckingCompleted).TeacherSheet;
                            theoryExam.Status = EStatus.CheckingCompleted.ToString();
                            theoryExam.UploadButtonVisibility = false;
                            theoryExam.DeleteButtonVisibility = false;
                            theoryExam.ViewButtonVisibility = true;
                            examDbContext.Update(theoryExam);
                        }
                        // This first save stores the exam update on its own, before the attempts
                        // are added.
                        await examDbContext.SaveChangesAsync();
                        // Every attempt in the returned list is added, including any whose ExamId
                        // differs from this exam.
                        examDbContext.AddRange(examAttempts);
                        await examDbContext.SaveChangesAsync();
                    }
                }
                examAttempts = null;
            }
        }

        private async Task<Dictionary<Tuple<int, string>, List<RioContentDto>>> GetProductContents(string deviceKey)
        {
            var contentsDict = new Dictionary<Tuple<int, string>, List<RioContentDto>>();
            try
            {
                var dbContext = await AppDbContextFactory.CreateDbContextAsync();
                var evtaBexs = dbContext.EvtaBexs.Where(p => p.DeviceKey == deviceKey && p.UserId == (int?)userId)
                .ToList();

                foreach (var p in evtaBexs.FindAll(e => e.IsExpired == false))
                {
                    var productContents = await dbContext.RioContents
                .Where(c => c.ProductId == p.ProductId && c.ParentId == 0 && !c.Isdeleted)
                .ToListAsync();
                    // The key pairs the product row's Id with its device key.
                    contentsDict.Add(new(p.Id, p.DeviceKey), productContents);
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace go into the dialog. The dictionary built before the
                // failure is still returned.
                dialogMessage = ex.Message;
                dialogTitle = ex.StackTrace;
                isDialogOpen = true;
            }
            return contentsDict;
        }
    }

#pragma warning restore CA1506
}
