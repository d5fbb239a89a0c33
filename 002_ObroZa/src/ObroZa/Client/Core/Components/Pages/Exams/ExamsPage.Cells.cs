using Microsoft.AspNetCore.Components.Rendering;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// The per-row holders the grids and OnInitializedAsync create: each keeps the page and one row,
/// so a cell renders its own exam. The cells take the row fragments whose sequence numbers fill
/// the gap their column leaves (RenderViewButton 82–85, RenderActionButton 91–94;
/// BuildTheoryExamButtons 26, BuildTheoryExamActionButton 15 and BuildReportButton 12 numbers).
/// </summary>
public partial class ExamsPage
{
    private sealed class ExamActionsCell
    {
        public ExamsPage Page = default!;
        public Exam exam = default!;

        public void BuildContent(RenderTreeBuilder builder) => Page.RenderViewButton(exam)(builder);
    }

    private sealed class ExamDetailsCell
    {
        public ExamsPage Page = default!;
        public Exam exam = default!;

        public void BuildContent(RenderTreeBuilder builder) => Page.RenderActionButton(exam)(builder);
    }

    private sealed class TitleCellScope
    {
        public ExamsPage Page = default!;
        public TheoryExam theoryExam = default!;

        public void BuildContent(RenderTreeBuilder builder) => Page.BuildTheoryExamButtons(theoryExam)(builder);
    }

    private sealed class StatusCellScope
    {
        public ExamsPage Page = default!;
        public TheoryExam theoryExam = default!;

        public void BuildContent(RenderTreeBuilder builder) => Page.BuildTheoryExamActionButton(theoryExam)(builder);
    }

    private sealed class ActionsCellScope
    {
        public ExamsPage Page = default!;
        public TheoryExam theoryExam = default!;

        public void BuildContent(RenderTreeBuilder builder) => Page.BuildReportButton(theoryExam)(builder);
    }

    /// <summary>
    /// The attempt filter and per-attempt step of OnInitializedAsync, which hands over the page, the
    /// access token and the exam store it opened.
    /// </summary>
    private sealed class AttemptHandlers
    {
        public ExamsPage Page = default!;
        public string token = default!;
        public ExamAppDbContext dbContext = default!;

        /// <summary>
        /// True for an attempt of one of the listed theory exams, by exam and user.
        /// </summary>
        public bool HasAttemptForTheoryExam(ExamAttemptsDto attempt)
            => _theoryExams.Any(te => te.Id == attempt.ExamId && te.UserId == attempt.UserId);

        /// <summary>
        /// Resumes an attempt whose answer sheet was uploaded and not yet reviewed: its exam row
        /// gets the sheet and the state ButtonDownload_Click leaves after an upload, so the next
        /// click fetches the review. Rows that already hold a sheet are left as they are.
        /// </summary>
        public void StartUpdateAttemptAsync(ExamAttemptsDto attempt)
        {
            var theoryExam = _theoryExams.FirstOrDefault(te => te.Id == attempt.ExamId && te.UserId == attempt.UserId);
            if (theoryExam is null || string.IsNullOrEmpty(attempt.StudentSheet) || attempt.EStatus >= (int)EStatus.Done || !string.IsNullOrEmpty(theoryExam.FilePath))
                return;

            theoryExam.FilePath = attempt.StudentSheet;
            theoryExam.ButtonName = "دریافت نمونه ها";
            theoryExam.DeleteButtonVisibility = true;
            theoryExam.ViewButtonVisibility = true;
            theoryExam.Status = EStatus.Processing.ToString();
        }
    }
}
