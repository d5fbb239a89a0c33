/*
 * Builds a report of the signed-in user's latest submitted attempt at one exam, reading the user
 * id and name from storage and the exam data from two database contexts. OnInitAsync branches on
 * IsTheoryExam: theory exams give one row per attempt question with marks and comment, while MCQ
 * exams give one row per exam question with numbered correct and chosen options and a colour
 * style. It then fills a label-to-text summary dictionary and an items provider that pages the
 * in-memory rows for the grid. The download methods read file paths from the Theory exam that
 * OnInitAsync loads.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.JSInterop;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Services.Contracts;

namespace ObroZa.Client.Core.Components.Pages.Exams;

[Route("/report/{ExamId:int}/{CurrentAttemptId:int}/{IsTheoryExam:bool}")]
public partial class ExamReportPage : AppComponentBase
{
    [Parameter] public int ExamId { get; set; }
    [Parameter] public int CurrentAttemptId { get; set; }
    [AutoInject] private IStorageService storageService = default!;
    [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
    [AutoInject] public IDbContextFactory<ClientAppDbContext> ClientDbContextFactory { get; set; } = default!;
    private BitDataGrid<ReportRow> dataGrid;
    /// <summary>
    /// Incremented as rows are built, so rows are numbered 1, 2, 3 in load order.
    /// </summary>
    public int index = 1;
    private bool isLoading;
    private BitDataGridPaginationState pagination { get; set; } = new() { ItemsPerPage = 10 };
    private BitDataGridItemsProvider<ReportRow>? itemsProvider;
    [Parameter] public bool IsTheoryExam { get; set; }
    public int OptionSelected;
    /// <summary>
    /// Maps summary labels such as "Test Name" to their display text.
    /// </summary>
    private Dictionary<string, string> values;
    private List<ReportRow> dataList;
    private TheoryExam? Theory;
    /// <summary>
    /// One grid row. Theory rows fill only Index, Marks, MarksObtained and Comment. Icon holds an
    /// inline CSS colour style, not an icon.
    /// </summary>
    private class ReportRow
    {
        public string? Index { get; set; }
        public string? Question { get; set; }
        public string? CorrectAnswer { get; set; }
        public string? SelectedAnswer { get; set; }
        public string? Icon { get; set; }
        public float? Marks { get; set; }
        public double? MarksObtained { get; set; }
        public string? Comment { get; set; }
    }

    protected override async Task OnInitAsync()
    {
        string userIdAsString = await storageService.GetItem(StorageKeys.UserId);
        // A null stored id converts to 0, while non-numeric text throws FormatException.
        int userId = Convert.ToInt32(userIdAsString);
        await using ExamAppDbContext context = await ExamDbContextFactory.CreateDbContextAsync();
        ClientAppDbContext? dbContext = await ClientDbContextFactory.CreateDbContextAsync();
        dataList = new();
        MCQExamDto? exam = null;
        ExamAttemptsDto? examAttempt;
        if (IsTheoryExam)
        {
            // Takes the submitted attempt with the latest EndedAt for this exam and user, with its
            // questions; null when there is none.
            examAttempt = context.ExamAttempts.Where(x => x.ExamId == ExamId && x.UserId == Convert.ToInt32(userId) && x.EStatus == (int)ExamStatus.Submitted)
                .OrderByDescending(x => x.EndedAt).Include(x => x.ExamAttemptQuestions).FirstOrDefault();
            // OfType keeps only theory exams, so Theory is null if the id belongs to another exam
            // type.
            Theory = context.Exams.Where(x => x.Id == ExamId).OfType<TheoryExam>().FirstOrDefault();
            // A missing attempt yields no rows.
            foreach (ExamAttemptQuestionsDto? item in examAttempt?.ExamAttemptQuestions ?? Enumerable.Empty<ExamAttemptQuestionsDto>())
            {
                dataList.Add(new ReportRow
                {
                    Index = $"{index++}",
                    Marks = (float?)item.ExamQuestionMarks,
                    MarksObtained = item.MarksObtained,
                    Comment = item.Comment
                });
            }
        }
        else
        {
            exam = await context.MCQExam.Include("Questions").Include("ExamSection")
                .SingleOrDefaultAsync(x => x.Id == ExamId);
            examAttempt = context.ExamAttempts
                .Where(x => x.ExamId == ExamId && x.UserId == Convert.ToInt32(userId) && x.EStatus == (int)ExamStatus.Submitted)
                .OrderByDescending(x => x.EndedAt).Include(x => x.ExamAttemptQuestions.Where(x => x.SelectedOptions != null)).FirstOrDefault();
            foreach (QuestionsDto question in exam.Questions)
            {
                question.Index = $"{index++}";
                // Runs one options query per question.
                List<QuestionOptionsDto>? options = context.QuestionOptions
                    .Where(x => x.QuestionId == question.QuestionId).ToList();
                ExamAttemptQuestionsDto? attemptedQuestion = examAttempt?.ExamAttemptQuestions?.FirstOrDefault(aq => aq.ExamQuestionQuestionId == question.QuestionId);

                // SingleOrDefault throws if more than one option is marked correct or matches the
                // selected id.
                QuestionOptionsDto? correctOption = options.SingleOrDefault(o => Convert.ToBoolean(o.IsCorrect));
                QuestionOptionsDto? chosenOption = options.SingleOrDefault(o => o.Id == attemptedQuestion?.SelectedOptions);
                // IndexOf on a null option returns -1, so the +1 gives 0 for "no match"; a correct
                // option third in the list gives 3 and text "3.<option text>".
                int correctOptionIndex = options.IndexOf(correctOption!) + 1;
                string correctOptionText = correctOptionIndex == 0 ? string.Empty : $"{correctOptionIndex}.{correctOption?.QuestionOption}";
                int chosenOptionIndex = options.IndexOf(chosenOption!) + 1;
                string chosenOptionText = chosenOptionIndex == 0 ? "Not Attempted" : $"{chosenOptionIndex}.{chosenOption?.QuestionOption}";
                // Empty when either side is missing, dark red when they differ, dark green when
                // equal; e.g. chosen 2 and correct 3 gives "color:#8B0000;".
                string style = correctOptionIndex == 0 || chosenOptionIndex == 0 ? "" :
                    chosenOptionIndex != correctOptionIndex ? "color:#8B0000;" : "color:#006400;";
                dataList.Add(new ReportRow
                {
                    Index = question.Index ?? "",
                    Question = question.Question,
                    Marks = question.Marks,
                    MarksObtained = attemptedQuestion?.MarksObtained,
                    Icon = style,
                    SelectedAnswer = chosenOptionText,
                    CorrectAnswer = correctOptionText
                });
            }
        }

        // The subject title is looked up in the client context by the attempt's ProductId.
        EvtaBexDto? evtaBex = examAttempt == null ? null : dbContext.EvtaBexs.FirstOrDefault(x => x.ProductId == examAttempt.ProductId);

        values = new()
        {
            { "User ID", await storageService.GetItem(StorageKeys.UserName) },
            { "Test Name", (IsTheoryExam ? Theory.Name : exam.ExamName) },
            { "Subject Name", evtaBex?.ProductTitle ?? "" },
            { "Exam Start Time", examAttempt == null ? "" : DateTimeOffset.Parse(examAttempt.StartedAt).ToString("dd/MM/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture) },
            { "Exam Duration", IsTheoryExam ? Theory.Duration : ObroZa.Shared.Dtos.Helpers.Utility.FormatTime(exam.DurationInSeconds) },
            { "Candidate Time Spent", ObroZa.Shared.Dtos.Helpers.Utility.FormatTime(Convert.ToInt32(examAttempt?.DurationInSeconds)) },
            { "Score/Total Score", $"{examAttempt?.MarksObtained}/{(IsTheoryExam ? Theory.TotalMarks : exam.MaxMarks)}" },
            { "Total Questions", (IsTheoryExam ? examAttempt?.ExamAttemptQuestions?.Count : exam?.Questions?.Count).ToString() ?? "" },
            { "Attempted Questions", examAttempt?.ExamAttemptQuestions?.Count().ToString() ?? "" },
            { "Correct Questions", examAttempt?.ExamAttemptQuestions?.Count(q => q.MarksObtained != 0).ToString() ?? "" }
        };
        // Pages the in-memory list: StartIndex 10 with Count 10 returns rows "11" to "20"; a null
        // Count falls back to 10, matching ItemsPerPage.
        itemsProvider = new((BitDataGridItemsProviderRequest<ReportRow> req) =>
        {
            try
            {
                isLoading = true;
                return ValueTask.FromResult(BitDataGridItemsProviderResult.From(
                    items: dataList
                    .Skip(req.StartIndex)
                        .Take(req.Count ?? 10)
                        .ToArray(),
                    totalItemCount: dataList.Count()
                ));
            }
            catch
            {
                return ValueTask.FromResult(BitDataGridItemsProviderResult.From(new List<ReportRow>(), 0));
            }
            finally
            {
                // Runs after every request, clearing the flag and re-rendering.
                isLoading = false;
                StateHasChanged();
            }
        });
        await base.OnInitAsync();
    }

    /// <summary>
    /// The interpolated bool appears in the URL as "False".
    /// </summary>
    public void Back() => NavigationManager.NavigateTo($"{Urls.ReportPage}/{false}", false, false);
    private async Task NavigateToAttempt()
    {
        // Builds the URL from the exam and attempt ids only, with no exam-type segment.
        NavigationManager.NavigateTo($"{Urls.ReportPage}/{ExamId}/{CurrentAttemptId}", false, false);
    }
    private async Task DownloadTheoryReport()
    {
        // Stores the question paper path in AppConstants.LocalFilePath, then publishes it under
        // DownloadReport; the next two methods do the same with other paths and keys.
        AppConstants.LocalFilePath = Theory.QuestionPaper;
        PubSubService.Publish(ClientConstants.DownloadReport, Theory.QuestionPaper);
    }
    private async Task DownloadModelAnswer()
    {
        AppConstants.LocalFilePath = Theory.ModelAnswerPaper;
        PubSubService.Publish(ClientConstants.DownloadModelAnswer, Theory.ModelAnswerPaper);

    }

    private async Task DownloadCheckedTheoryReport()
    {
        AppConstants.LocalFilePath = Theory.CheckedAnswerPaper;
        PubSubService.Publish(ClientConstants.DownloadCheckedReport, Theory.CheckedAnswerPaper);
    }
    private async Task AddTheoryData()
    {
        // Only calls the JavaScript function that toggles background scrolling.
        await JSRuntime.InvokeVoidAsync(JSInteropFunctions.ToggleHelperBackgroundScroll);
    }
}
