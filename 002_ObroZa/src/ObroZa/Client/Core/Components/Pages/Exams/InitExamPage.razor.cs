/*
 * Prepares an exam for the signed-in user from local databases and, when online, from the server.
 * Initialisation reads the local user id and name from storage, then runs CheckExamValid, which
 * calls LoadDb to fill the attempt list from local rows or the server. Online, it then deletes the
 * locally stored sections, questions and options for the exam and writes back the freshly fetched
 * exam, keeping the exam sets. UpdateContentStatus derives the content's attempt index and played
 * state from that attempt list. Dialog flags and text fields are shared by the methods that need
 * to show a message.
 */
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Exceptions;
using ObroZa.Shared.Services.Contracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;
using Bit.BlazorUI;
using Bit.Butil;
namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize,Route("/initexam/{ExamId:int}")]
public partial class InitExamPage : AppComponentBase
{
    /// <summary>
    /// Exams, attempts and questions are read from ExamAppDbContext and content status from
    /// ClientAppDbContext, and each method creates its own context from these factories.
    /// </summary>
    [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
    [AutoInject] public IDbContextFactory<ClientAppDbContext> ClientDbContextFactory { get; set; } = default!;
    [AutoInject] public IProductService productService { get; set; } = default!;
    [Parameter] public int ExamId { get; set; }
    private bool isPageLoading;
    /// <summary>
    /// Set to true, together with strdiamsg and strdia, whenever a method shows a message instead
    /// of carrying on.
    /// </summary>
    private bool isdialoglg;
    private string strdiamsg;
    private string strdia;
    [AutoInject] private IAuthTokenProvider authTokenProvider = default!;
    [AutoInject] private IStorageService storageService = default!;
    public string? UserName { get; set; }
    [AutoInject] IBitDeviceCoordinator deviceCoordinator = default!;
    private MCQExamDto mcqExam = new MCQExamDto();
    private Exam examReq;
    /// <summary>
    /// Read from storage at init, it filters every exam, attempt and content query to the current
    /// user's rows.
    /// </summary>
    private int LocalUserId;
    /// <summary>
    /// Filled by LoadDb from local rows or the server response, and read by UpdateContentStatus.
    /// </summary>
    private List<ExamAttemptsDto> exams = new List<ExamAttemptsDto>();
    protected override async Task OnInitAsync()
    {
        // It stays true for an unauthenticated user, because it is cleared only inside the branch
        // below.
        isPageLoading = true;
        var authState = await AuthenticationManager.GetAuthenticationStateAsync();
        if (authState.User.IsAuthenticated())
        {
            // Convert.ToInt32 gives 0 for a null stored value and throws FormatException for
            // non-numeric text.
            LocalUserId = Convert.ToInt32(await storageService.GetItem(StorageKeys.LOCAL_USER_ID));
            UserName= await storageService.GetItem(StorageKeys.ViewName);
            // The exam data is loaded before the subscription below starts handling refresh
            // messages.
            await CheckExamValid();
            // The payload must be a dictionary holding two ints and a bool under fixed keys, or
            // the casts throw. The handler builds a route from them and reloads the whole page
            // with forceLoad.
            PubSubService.Subscribe(PubSubMessages.REFRESH_CLIENT_SCREEN, async arg =>
            {
                var values = (Dictionary<string, object>)arg;
                var id = (int)values[LiteralLookup.juv(82061)];
                var subId = (int)values[LiteralLookup.juv(82156)];
                var flag = (bool)values[LiteralLookup.juv(81972)];
                NavigationManager.NavigateTo($"{LiteralLookup.juv(81966)}{id}{LiteralLookup.juv(81943)}{subId}{LiteralLookup.juv(81943)}{flag}", true);
            });

            isPageLoading=false;
            await base.OnInitAsync();
        }
    }


    private async Task<bool> CheckInternetConnection()
    {
        // MAUI asks the browser navigator, and every other platform asks the device coordinator.
        if (AppConstants.Platform.Equals("MAUI"))
    return await Navigator.IsOnLine();
else
    return deviceCoordinator.HasInternetAccess();
    }

    private async Task<bool> CheckActiveScreens()
    {
        // With more than one active screen, it sets the dialog, reloads the current URI and
        // returns true so the caller stops.
        if (await deviceCoordinator.GetActiveScreens() > 1)
        {
            strdiamsg = LiteralLookup.juv(82368);
            strdia = LiteralLookup.juv(82279);
            isdialoglg = true;
            NavigationManager.NavigateTo(NavigationManager.Uri, true);
            return true;
        }
        return false;
    }

    private async Task LoadDb(bool forceRefresh = false)
    {
        var clientContext = await ExamDbContextFactory.CreateDbContextAsync();
        
        // The online path below needs this row, because it reads ActivationId and ContentId from
        // it.
        examReq = clientContext.Exams.SingleOrDefault(x => x.Id == ExamId && x.UserId == LocalUserId);
        // Stored attempts are returned without any network call unless forceRefresh is true. For
        // example, with two local attempts and forceRefresh false, exams becomes those two rows.
        if (clientContext.ExamAttempts.Where(x => x.ExamId== ExamId&&x.UserId==LocalUserId).Any() && !forceRefresh)
        {
            exams =clientContext.ExamAttempts.Where(x => x.ExamId== ExamId&&x.UserId==LocalUserId).ToList();
            return;
        }
        // Offline with nothing stored, exams keeps its previous value, which is an empty list at
        // first.
        if(await CheckInternetConnection())
        {
            var token = await authTokenProvider.GetAccessTokenAsync();
            // A null ContentId is sent as 0.
            var productService = this.productService.AddExamResponse(examReq.ActivationId, examReq.ContentId ?? 0, token);
            var examsatts =await productService;
            exams = examsatts.ExamAttempts;
            // AsEnumerable moves the filtering to memory because it compares against the in-memory
            // server list. Rows with the same Id and UserId are removed and saved first, so the
            // re-added server rows do not collide with existing keys.
            var exs = clientContext.ExamAttempts.AsEnumerable().Where(ea1 => exams.Any(ea => ea.Id == ea1.Id && ea.UserId == ea1.UserId)).ToList();
            if(exs.Any())
            {
                clientContext.RemoveRange(exs);
                await clientContext.SaveChangesAsync();
            }
            await clientContext.AddRangeAsync(exams);
            await clientContext.SaveChangesAsync();
        }
        

    }

    private async Task UpdateContentStatus()
    {
        bool hasOpenAttempt = false;
        var clientContext = await ClientDbContextFactory.CreateDbContextAsync();
        RioContentDto content;
        // With no content row stored for this exam and user, a dialog is shown and the method
        // returns without changing any status.
        if (clientContext.RioContents.Any(x => x.Id == examReq.ContentId && x.LocalUserId == LocalUserId))
        {
            content = clientContext.RioContents.SingleOrDefault(x => x.Id == examReq.ContentId && x.LocalUserId == LocalUserId);
        }
        else
        {
            strdiamsg = LiteralLookup.juv(83506);
            strdia = LiteralLookup.juv(83550);
            isdialoglg = true;
            return;
        }

        // The last open attempt, or the last status-8 attempt, sets Examattempted, and status 7 is
        // skipped. Example: [index 1, status 8] then [index 2, status 3] gives Examattempted 2 and
        // hasOpenAttempt true.
        foreach (var attempt in exams)
        {
            if (attempt.EStatus != 7 && attempt.EStatus != 8)
            {
                hasOpenAttempt = true;
                content.Examattempted = attempt.AttemptIndex ?? 0;
            }
            else if (attempt.EStatus == 8)
            {
                content.Examattempted = attempt.AttemptIndex ?? 0;
            }
        }

        // DateTimeOffset.Parse throws on a null or unparsable StartedAt for a status-8 row, and a
        // default date counts as not played.
        var startedAttempt = exams.FirstOrDefault(x => x.EStatus == 8 && DateTimeOffset.Parse(x.StartedAt) != default(DateTimeOffset));
        if (startedAttempt == null)
        {
            content.IsExamPlayed = false;
        }
        else
        {
            content.IsExamPlayed = true;
            content.ExamPlayedDate = DateTimeOffset.Parse(startedAttempt.StartedAt);
        }

        if (hasOpenAttempt)
        {
            // When several screens are active, it returns before the save, so the status computed
            // above is not stored.
            if (await CheckActiveScreens())
                return;
            PubSubService.Publish(LiteralLookup.juv(83120), ExamId);
        }
        else
        {
            strdiamsg = LiteralLookup.juv(83177);
            strdia = LiteralLookup.juv(82959);
            isdialoglg = true;
        }

        // Update marks every property of the content as modified, and the content is saved even
        // after the no-open-attempt dialog.
        clientContext.Update(content);
        await clientContext.SaveChangesAsync();
    }

    private async Task CheckExamValid()
    {
        // This context is separate from the one LoadDb creates on the next line.
        var clientContext = await ExamDbContextFactory.CreateDbContextAsync();
        await LoadDb();
        if (await CheckInternetConnection())
        {
            List<ExamSetDto>? set = null;
            // The sets are copied to memory before the bulk delete and re-added at the end, so
            // they survive the rewrite. ExecuteDeleteAsync runs against the database at once.
            if (clientContext.ExamSets.Any(p => p.ExamId == ExamId))
            {
                set = await clientContext.ExamSets.Where(p => p.ExamId == ExamId).ToListAsync();
                await clientContext.ExamSets.Where(p => p.ExamId == ExamId).ExecuteDeleteAsync();
                await clientContext.SaveChangesAsync();
            }

            mcqExam =await productService.GetExamAsync(this.examReq.ExamS3FilePath);
            var questionIds = mcqExam.Questions.Select(q => q.QuestionId).ToList();
            var optionIds = mcqExam.QuestionOptions.Select(qo => qo.Id).ToList();

            // Options are matched either by the fetched question ids or by the fetched option ids.
            if (questionIds.Any() || optionIds.Any())
            {
                // Fetch all question options that match the collected question IDs
                var matchingOptions = clientContext.QuestionOptions
                    .Where(qo => questionIds.Contains(qo.QuestionId) || optionIds.Contains(qo.Id))
                    .ToList();

                // If there are matching options, remove them in bulk
                if (matchingOptions.Any())
                {
                    clientContext.QuestionOptions.RemoveRange(matchingOptions);
                    await clientContext.SaveChangesAsync();
                }
            }
            // Questions belong to the exam through a CourseId equal to the exam Id.
            var matchingQuestions = clientContext.Questions
                    .Where(qo => qo.CourseId==mcqExam.Id)
                    .ToList();
            if (matchingQuestions.Any())
            {
                clientContext.Questions.RemoveRange(matchingQuestions);
                await clientContext.SaveChangesAsync();
            }

            var examsection = clientContext.ExamSections.Where(es => es.ExamId == mcqExam.Id).Any();
            if(examsection)
            {
                clientContext.ExamSections.Where(es => es.ExamId == mcqExam.Id).ExecuteDelete();
                await clientContext.SaveChangesAsync();
            }
            var mcq =await clientContext.MCQExam.FirstOrDefaultAsync(p => p.Id == mcqExam.Id);
            if (mcq != null)
            {
                // Only the first question is checked, and if it has no CourseId, every question
                // gets the exam Id.
                if (mcqExam?.Questions?.Count > 0)
                {
                    if (mcqExam?.Questions[0].CourseId == null)
                    {
                        mcqExam?.Questions.ForEach(q => q.CourseId = mcqExam.Id);
                    }
                }
                // The tracked row is detached so that the fetched object with the same key can be
                // attached and marked Modified.
                clientContext.Entry(mcq).State = EntityState.Detached;
                mcq = mcqExam;
                clientContext.MCQExam.Attach(mcq);
                clientContext.Entry(mcq).State = EntityState.Modified;
                await clientContext.SaveChangesAsync();

                // Sections, questions and options are added in separate saves, in that order.
                clientContext.ExamSections.AddRange(mcqExam.ExamSection);
                clientContext.SaveChanges();
                clientContext.Questions.AddRange(mcqExam?.Questions);
                clientContext.SaveChanges();
                clientContext.QuestionOptions.AddRange(mcqExam?.QuestionOptions);
                clientContext.SaveChanges();
            }
            else
            {
                // An exam not yet stored is inserted with a single save.
                await clientContext.MCQExam.AddAsync(mcqExam);
                await clientContext.SaveChangesAsync();
            }

            if (set is not null)
            {
                clientContext.ExamSets.AddRange(set);
                await clientContext.SaveChangesAsync();
            }
        }
        else if (clientContext.MCQExam.Any(p => p.Id == ExamId))
        {
            mcqExam = clientContext.MCQExam.Single(p => p.Id == ExamId);
        }
    }

    private async Task ReloadAllExams()
    {
        // Passing true skips the cached attempts and fetches from the server when online.
        await LoadDb(true);
    }

    
}
