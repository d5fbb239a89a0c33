/*
 * Builds the per-row content and data-grid item providers for the exams page, as part of the
 * ExamsPage component. Three builder methods each return a RenderFragment that the grid renders
 * for one TheoryExam row. Every button's click callback captures that row's exam and calls a
 * handler on this component. Two provider methods feed BitDataGrid pages from the in-memory
 * _theoryExams and _exams lists. Both providers share the examFilter and descriptionFilter fields
 * and the isLoading flag.
 */
using Bit.BlazorUI;
using ObroZa.Shared.Dtos.DrateTo;
using System.Threading.Tasks;
using System;
using System.Linq;
using ObroZa.Shared.Dtos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Authorization;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    public partial class ExamsPage : AppComponentBase
    {
        /// <summary>
        /// Renders three small BitButtons for one row: download, view student sheet and upload.
        /// Each button collapses when its matching visibility flag on the exam is false. The
        /// sequence numbers are fixed literals, so Blazor's diff can match the same frames across
        /// renders.
        /// </summary>
        private RenderFragment BuildTheoryExamButtons(TheoryExam theoryExam) => builder =>
        {
            builder.OpenComponent<BitButton>(0);
            builder.AddComponentParameter(1, "Icon", theoryExam.FileIcon);
            // Passing this as the receiver makes the component re-render after the handler runs.
            // The lambda captures theoryExam, so each row's button acts on its own exam.
            builder.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonDownload_Click(theoryExam)));
            builder.AddComponentParameter(3, "Style", "margin-top:7px;margin-left:7px");
            builder.AddComponentParameter(4, "Size", BitSize.Small);
            // Only a false flag collapses the button, and any other value shows it.
            builder.AddComponentParameter(5, "Visibility", theoryExam.UploadButtonVisibility == false ? BitVisibility.Collapsed : BitVisibility.Visible);
            // The cast gives the lambda a RenderFragment type so it can be passed as ChildContent.
            // The inner sequence number 7 belongs to the nested fragment.
            builder.AddComponentParameter(6, "ChildContent", (RenderFragment)(content => content.AddContent(7, theoryExam.ButtonName)));
            builder.CloseComponent();

            // This markup frame sits between the first and second buttons in the row.
            builder.AddMarkupContent(8, "");

            builder.OpenComponent<BitButton>(9);
            builder.AddComponentParameter(10, "Icon", "");
            builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonViewStudentSheet_Click(theoryExam)));
            builder.AddComponentParameter(12, "Style", "margin-top:7px;margin-left:7px");
            builder.AddComponentParameter(13, "Size", BitSize.Small);
            builder.AddComponentParameter(14, "Visibility", theoryExam.ViewButtonVisibility == false ? BitVisibility.Collapsed : BitVisibility.Visible);
            builder.AddComponentParameter(15, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(16, "")));
            builder.CloseComponent();

            builder.AddMarkupContent(17, "");

            builder.OpenComponent<BitButton>(18);
            builder.AddComponentParameter(19, "Icon", "");
            // The upload handler here is wired to a button whose visibility comes from
            // DeleteButtonVisibility.
            builder.AddComponentParameter(20, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => UploadExam(theoryExam)));
            builder.AddComponentParameter(21, "Style", "margin-top:7px;margin-left:7px");
            builder.AddComponentParameter(22, "Size", BitSize.Small);
            builder.AddComponentParameter(23, "Visibility", theoryExam.DeleteButtonVisibility == false ? BitVisibility.Collapsed : BitVisibility.Visible);
            builder.AddComponentParameter(24, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(25, "")));
            builder.CloseComponent();
        };


        /// <summary>
        /// Renders the model-answer-sheet and question-sheet buttons. Neither button sets a
        /// Visibility parameter, so both appear on every row.
        /// </summary>
        private RenderFragment BuildTheoryExamActionButton(TheoryExam theoryExam) => builder =>
        {
            builder.OpenComponent<BitButton>(0);
            builder.AddComponentParameter(1, "Icon", "");
            builder.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonViewModelAnswerSheet_Click(theoryExam)));
            builder.AddComponentParameter(3, "Style", "margin-top:7px;margin-left:7px");
            builder.AddComponentParameter(4, "Size", BitSize.Small);
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(6, "")));
            builder.CloseComponent();

            builder.AddMarkupContent(7, "");

            builder.OpenComponent<BitButton>(8);
            builder.AddComponentParameter(9, "Icon", "");
            builder.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ButtonViewQuestionSheet_Click(theoryExam)));
            builder.AddComponentParameter(11, "Style", "margin-top:7px;margin-left:7px");
            builder.AddComponentParameter(12, "Size", BitSize.Small);
            builder.AddComponentParameter(13, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(14, "")));
            builder.CloseComponent();
        };


        /// <summary>
        /// Renders nothing for the row unless ReortButtonVisibility is true. When it is true, the
        /// method emits two buttons.
        /// </summary>
        private RenderFragment BuildReportButton(TheoryExam theoryExam) => builder =>
        {
            if (theoryExam.ReortButtonVisibility)
            {
                builder.OpenComponent<BitButton>(0);
                builder.AddComponentParameter(1, "Icon", "");
                // The first button gets animation classes instead of Style and Size, so it keeps
                // BitButton's default size.
                builder.AddComponentParameter(2, "Class", "animate__animated animate__flash");
                builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => InitExamAsync(theoryExam)));
                builder.CloseComponent();

                builder.AddMarkupContent(4, "");

                builder.OpenComponent<BitButton>(5);
                builder.AddComponentParameter(6, "Icon", "");
                builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleUploadExamData(theoryExam)));
                // This button has a fixed 150px width on top of the shared margins.
                builder.AddComponentParameter(8, "Style", "margin-top:7px;margin-left:7px;width:150px");
                builder.AddComponentParameter(9, "Size", BitSize.Small);
                builder.AddComponentParameter(10, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(11, "")));
                builder.CloseComponent();
            }
        };


        /// <summary>
        /// Filtering, sorting and paging run in memory over _theoryExams on every grid request.
        /// isLoading is true only while this runs.
        /// </summary>
        private async ValueTask<BitDataGridItemsProviderResult<TheoryExam>> TheoryExamProvider(BitDataGridItemsProviderRequest<TheoryExam> req)
        {
            isLoading = true;
            try
            {
                IEnumerable<TheoryExam> items = _theoryExams;
                // Filters combine with AND, and each is a case-insensitive substring match. A null
                // or empty filter is skipped. For example, examFilter "math" keeps "Applied Math"
                // and drops "Physics".
                if (!string.IsNullOrEmpty(examFilter)) items = items.Where(c => c.Name.Contains(examFilter, StringComparison.InvariantCultureIgnoreCase));
                if (!string.IsNullOrEmpty(descriptionFilter)) items = items.Where(c => c.Description.Contains(descriptionFilter, StringComparison.InvariantCultureIgnoreCase));
                // Rows are sorted by Name before paging, then StartIndex rows are skipped and
                // Count rows taken, or 10 when Count is null. For example, StartIndex 20 with a
                // null Count returns the 21st to 30th sorted rows. totalItemCount counts the whole
                // filtered set, not just the page, so the grid's pager can size itself.
                return BitDataGridItemsProviderResult.From(
                    items: [.. items.OrderBy(c => c.Name).Skip(req.StartIndex).Take(req.Count ?? 10)],
                    totalItemCount: items.Count()
                );
            }
            catch
            {
                // Any exception during filtering or paging gives the grid an empty page with a
                // total of zero instead of propagating.
                return BitDataGridItemsProviderResult.From<TheoryExam>(items: [], totalItemCount: 0);
            }
            finally
            {
                isLoading = false;
                // Runs after both the success and failure paths, so the page re-renders once
                // isLoading is back to false.
                StateHasChanged();
            }
        }

        /// <summary>
        /// Uses the same filter, sort and paging steps as TheoryExamProvider, but over _exams. It
        /// reads the same examFilter and descriptionFilter and sets the same isLoading flag, so one
        /// filter input narrows both grids.
        /// </summary>
        private async ValueTask<BitDataGridItemsProviderResult<Exam>> ExamProvider(BitDataGridItemsProviderRequest<Exam> req)
        {
            isLoading = true;
            try
            {
                IEnumerable<Exam> items = _exams;
                if (!string.IsNullOrEmpty(examFilter)) items = items.Where(c => c.Name.Contains(examFilter, StringComparison.InvariantCultureIgnoreCase));
                if (!string.IsNullOrEmpty(descriptionFilter)) items = items.Where(c => c.Description.Contains(descriptionFilter, StringComparison.InvariantCultureIgnoreCase));
                return BitDataGridItemsProviderResult.From(
                    items: [.. items.OrderBy(c => c.Name).Skip(req.StartIndex).Take(req.Count ?? 10)],
                    totalItemCount: items.Count()
                );
            }
            catch
            {
                // On failure the grid gets an empty Exam page and a zero total.
                return BitDataGridItemsProviderResult.From<Exam>(items: [], totalItemCount: 0);
            }
            finally
            {
                isLoading = false;
                // Re-renders once isLoading is cleared, whether the page was built or the catch
                // returned an empty result.
                StateHasChanged();
            }
        }
    }
}
