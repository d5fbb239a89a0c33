/*
 * Builds a read-only exam report page. On init it loads the exam with its questions, the user's
 * most recent submitted attempt for that exam, and each question's options. It then pairs each
 * question with its options and the user's answer in QuestionsList for rendering. Questions that
 * share common data and follow each other by SortOrder are grouped, so only the first keeps the
 * shared text and shows an index range. While rendering, markC highlights the option the user
 * chose.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.JSInterop;

using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;


namespace ObroZa.Client.Core.Components.Pages.Exams;

[Route("/reportdetail/{ExamId:int}/{CurrentAttemptId:int}")]
public partial class ExamReportDetailsPage : AppComponentBase
{
    [AutoInject] IStorageService storageService = default!;
    [AutoInject] public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
   

    [Parameter]
    public int ExamId { get; set; }

    [Parameter]
    public int CurrentAttemptId { get; set; }


    /// <summary>
    /// Maps each question to its full option list and its attempt record; the attempt part is null
    /// when the question was not answered or no submitted attempt exists.
    /// </summary>
    public Dictionary<QuestionsDto, KeyValuePair<List<QuestionOptionsDto>, ExamAttemptQuestionsDto>> QuestionsList { get; set; } = null!;
    public int OptionSelected;
    /// <summary>
    /// Running display number, incremented once per question in OnInitAsync.
    /// </summary>
    public int index = 1;

    protected override async Task OnInitAsync()
    {
        var userIdString = await storageService.GetItem("UserId");
        // A null value converts to 0, while a non-numeric string throws a FormatException.
        var userId = Convert.ToInt32(userIdString);
        await using var _context = await ExamDbContextFactory.CreateDbContextAsync();

        var examData = await _context.MCQExam
                                        .Include(m => m.Questions)
                                        .Include(m => m.ExamSection)
                                        .SingleOrDefaultAsync(m => m.Id == ExamId);
        // Picks the latest submitted attempt by EndedAt and loads only the attempt questions that
        // have a selected option.
        var examattempt = _context.ExamAttempts
                                        .Where(m => 
                                                        m.ExamId == ExamId 
                                                            && m.UserId == Convert.ToInt32(userId) 
                                                            && m.EStatus == (int)ExamStatus.Submitted)
                                        .OrderByDescending(m => m.EndedAt)
                                        .Include(m => m.ExamAttemptQuestions.Where(m => m.SelectedOptions != default(int?)))
                                        .FirstOrDefault();

        QuestionsList = [];
        foreach (var question in examData!.Questions)
        {
            question.Index = index++.ToString() ?? "";
            var allOptions = _context.QuestionOptions.Where(m => m.QuestionId == question.QuestionId).ToList();
            var selectedOption = examattempt?.ExamAttemptQuestions?.FirstOrDefault(aq => aq.ExamQuestionQuestionId == question.QuestionId);

            if (question.CommonData != null)
            {
                // Questions are matched by the length of CommonData, not by its content.
                var relatedQuestions = examData.Questions.FindAll(q => q.CommonData?.Length == question.CommonData.Length);

            var count = relatedQuestions.Count();
            for (var i = 0; i < count - 1; i++)
            {
                // Clearing CommonData on each follower stops it from starting its own group when
                // the outer loop reaches it; the first gap in SortOrder truncates the list.
                if (relatedQuestions[i+1].SortOrder - relatedQuestions[i].SortOrder == 1)
                    relatedQuestions[i+1].CommonData = null;
                else
                {
                    relatedQuestions.RemoveRange(i, count - (i + 1));
                    break;
                }
            }
            // Example: a first index of "3" with a count of 3 gives "3 - 5"; count is taken before
            // the truncation above.
            relatedQuestions.First().Index = string.Format("{0} - {1}", relatedQuestions.First().Index, Convert.ToInt16(relatedQuestions.First().Index) + count - 1);
            }

            QuestionsList.Add(question, new KeyValuePair<List<QuestionOptionsDto>, ExamAttemptQuestionsDto>(allOptions!, selectedOption!));
        }

        await base.OnInitAsync();
    }

    private string markC(QuestionOptionsDto item, ExamAttemptQuestionsDto? selectedOption)
    {
        // Mutates the option so the chosen answer renders with a red border, matching the option
        // Id against the stored selected option id.
        if (selectedOption is not null)
            if (item.Id == (selectedOption.SelectedOptions))
                item.BorderColor = "red";
        // Shows QuestionId plus one without changing the value stored on the option.
        return $"{item.QuestionId + 1}. &nbsp;&nbsp;";
    }

    private async Task OnBackToHome()
    {
        // Returns to the previous browser history entry rather than to a fixed route.
        await JSRuntime.InvokeVoidAsync("history.back");

    }


}
