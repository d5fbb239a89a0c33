/*
 * Loads the exam content for this device and splits each group into type-1 exams and theory exams.
 * It copies the per-user state saved in the local exam database onto the new theory exams, then
 * replaces that user's stored rows with the fresh lists. Last, it builds the items provider for
 * whichever tab is active.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Dtos.DrateTo;
namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize]
public partial class ExamsPage : AppComponentBase
{
    /// <summary>
    /// Rebuilds both exam lists from scratch each time it runs, and keeps isLoading set while the
    /// work is in progress.
    /// </summary>
    private async Task Load()
    {
        isLoading = true;
        try
        {
            var accessToken = await authTokenProvider.GetAccessTokenAsync();
            // Each key is a pair: Item1 becomes ActivationId and Item2 becomes Description on
            // every exam built from that group.
            var content = await LoadExamContentsAsync(AppConstants.DeviceKey);
            _exams = new();
            _theoryExams = new();
            for (int i = 0; i < content.Count; i++)
            {
                var partGroup = content.ElementAt(i);
                // The key taken by position is used again as an index to get that group's exam
                // entries.
                var partnumber = content[partGroup.Key];
                var exams = partnumber.Where(e=>e.ExamEExamType == 1).ToList();
                // Every entry whose type is not 1 is treated as a theory exam, so a new type value
                // would land here too.
                var theoryExams = partnumber.Except(exams);
                theoryExams.ToList().ForEach(tExam =>
                {
                    // Unlike Exam, TheoryExam also takes the question paper, the model answer file
                    // and the end date.
                    _theoryExams.Add(new TheoryExam
                    {
                        Id = tExam.ExamId,
                        ActivationId = partGroup.Key.Item1,
                        ContentId = tExam.Id,
                        Name = tExam.ExamName,
                        Code = tExam.ExamCode,
                        ExamS3FilePath = tExam.ExamS3FilePath,
                        TotalMarks = tExam.ExamMaxMarks,
                        Duration = Utility.FormatTime(tExam.ExamDurationInSeconds),
                        Description = partGroup.Key.Item2,
                        UserId = userId,
                        QuestionPaper = tExam.ExamQuestionPaperFile,
                        ModelAnswerPaper = tExam.ExamModelAnswerFile,
                        EndDate = tExam.EndDate
                    });
                });
                exams.ForEach(exam =>
                {
                    _exams.Add(new Exam
                    {
                        Id = exam.ExamId,
                        ActivationId = partGroup.Key.Item1,
                        ContentId = exam.Id,
                        Name = exam.ExamName,
                        Code = exam.ExamCode,
                        ExamS3FilePath = exam.ExamS3FilePath,
                        TotalMarks = exam.ExamMaxMarks,
                        Duration = Utility.FormatTime(exam.ExamDurationInSeconds),
                        Description = partGroup.Key.Item2,
                        UserId = userId
                    });
                });
            }
            // The database step runs only when at least one practical or theory exam was returned.
            if (_exams.Count > 0 || _theoryExams.Count > 0)
            {
                var ctx = await ExamDbContextFactory.CreateDbContextAsync();
                if (ctx.Exams.Any())
                {
                    // Only theory exams saved for the current user are read back, so another
                    // user's saved state is never applied.
                    if (ctx.Exams.Where(e => e.UserId == userId).OfType<TheoryExam>().Any())
                    {
                        ctx.Exams.Where(e => e.UserId == userId).OfType<TheoryExam>().ToList().ForEach(te =>
                        {
                            // SingleOrDefault throws if two loaded theory exams share an Id. The
                            // catch below then handles it, and nothing is saved.
                            var theoryExam = _theoryExams.SingleOrDefault(e => e.Id == te.Id);
                            if (theoryExam != null)
                            {
                                theoryExam.RejectionReason = te.RejectionReason;
                                theoryExam.ViewButtonVisibility = te.ViewButtonVisibility;
                                theoryExam.FileIcon = te.FileIcon;
                                theoryExam.ButtonName = te.ButtonName;
                                theoryExam.DeleteButtonVisibility = te.DeleteButtonVisibility;
                                // Stored values overwrite the question paper and model answer file
                                // just taken from the server, along with status and button state.
                                theoryExam.QuestionPaper = te.QuestionPaper;
                                theoryExam.FilePath = te.FilePath;
                                theoryExam.ModelAnswerPaper = te.ModelAnswerPaper;
                                theoryExam.UploadButtonVisibility = te.UploadButtonVisibility;
                                theoryExam.Status = te.Status;
                                theoryExam.ReortButtonVisibility = te.ReortButtonVisibility;
                            }
                        });
                    }
                }
                // The removal is saved before the adds, so the deleted rows are detached before
                // new objects with the same Ids are tracked.
                ctx.RemoveRange(ctx.Exams.Where(e=>e.UserId == userId));
                await ctx.SaveChangesAsync();
                await ctx.AddRangeAsync(_exams);
                await ctx.AddRangeAsync(_theoryExams);
                await ctx.SaveChangesAsync();
            }

            // The provider is built even when no exams came back or the database step was skipped.
            if (isTheoryExam)
                CreateTheoryExamsItemsProvider();
            else
                CreateExamsItemsProvider();
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle(ex);
        }
        finally
        {
            // Runs on both success and failure, so the loading indicator always clears.
            isLoading = false;
        }
    }
}
