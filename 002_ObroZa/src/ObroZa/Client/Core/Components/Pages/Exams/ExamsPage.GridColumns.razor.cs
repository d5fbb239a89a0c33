/*
 * Builds parts of the exams page render tree by hand with RenderTreeBuilder: a toolbar search box,
 * per-row view and export buttons, the grid's column set and two column filter boxes.
 * RenderGridColumns passes RenderNameFilter to the Name column and RenderDescriptionFilter to the
 * Description column as RenderFragments, so those methods run when the grid renders those columns.
 * The toolbar box and the description filter both read and write DescriptionFilter, so text typed
 * in either box shows in the other. The name filter writes ExamFilter. Every component and markup
 * frame gets a fixed sequence number, which Blazor's diff uses to match frames between renders.
 */
using Bit.BlazorUI;
using Bit.Butil;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ObroZa.Shared.Dtos.DrateTo;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.Json;
using System.Web;


namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamsPage : AppComponentBase
{
    private void RenderToolbarSearch(RenderTreeBuilder builder)
    {
        // Opens a search box whose last three parameters form a binding triple: the current
        // DescriptionFilter value, an EventCallback<string> that stores each new value, and an
        // expression naming the field. Before them come localized text and a one-entry dictionary
        // whose single key is set to true.
        builder.OpenComponent<BitSearchBox>(59);
        builder.AddComponentParameter(60, LiteralLookup.juv(96771), (string)Localizer[LiteralLookup.juv(96783)]);
        builder.AddComponentParameter(61, LiteralLookup.juv(97017), (IReadOnlyDictionary<string, object>)new Dictionary<string, object> { { LiteralLookup.juv(96979), true } });
        builder.AddComponentParameter(62, LiteralLookup.juv(96851), DescriptionFilter);
        // The callback receives the box's new string and assigns it. Because this page is the
        // receiver, the component re-renders after the assignment.
        builder.AddComponentParameter(63, LiteralLookup.juv(96790), EventCallback.Factory.Create<string>(this, value => DescriptionFilter = value));
        builder.AddComponentParameter(64, LiteralLookup.juv(96989), (Expression<Func<string>>)(() => DescriptionFilter));
        builder.CloseComponent();
    }

    /// <summary>
    /// Returns a closure instead of rendering at once, so each call captures its own exam. Clicking
    /// the resulting button calls NavigateToExam with that exam.
    /// </summary>
    private RenderFragment RenderViewButton(Exam exam)
    {
        return builder =>
        {
            builder.OpenComponent<BitButton>(82);
            builder.AddComponentParameter(83, LiteralLookup.juv(70158), LiteralLookup.juv(70244));
            builder.AddComponentParameter(84, LiteralLookup.juv(70220), LiteralLookup.juv(70560));
            builder.AddComponentParameter(85, LiteralLookup.juv(70553), EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigateToExam(exam)));
            builder.CloseComponent();
        };
    }

    /// <summary>
    /// Same closure pattern as RenderViewButton. The click handler returns ExportExamAsync's task,
    /// so the EventCallback awaits it and this page re-renders once the export finishes.
    /// </summary>
    private RenderFragment RenderActionButton(Exam exam)
    {
        return builder =>
        {
            builder.OpenComponent<BitButton>(91);
            builder.AddComponentParameter(92, LiteralLookup.juv(70460), LiteralLookup.juv(70413));
            builder.AddComponentParameter(93, LiteralLookup.juv(70595), LiteralLookup.juv(70605));
            builder.AddComponentParameter(94, LiteralLookup.juv(70452), EventCallback.Factory.Create<MouseEventArgs>(this, () => ExportExamAsync(exam)));
            builder.CloseComponent();
        };
    }

    /// <summary>
    /// Adds the columns in display order. Each helper gets the builder, a sequence number before
    /// every argument, and usually a lambda that picks the TheoryExam property to show. Sequence
    /// numbers keep rising through the method, so no two frames here share one.
    /// </summary>
    private void RenderGridColumns(RenderTreeBuilder builder)
    {
        // The Name column also receives RenderNameFilter, wrapped as a RenderFragment.
        DataGridColumnBuilder.AddSortablePropertyColumnWithTitle<TheoryExam, string>(builder, 109, null, 110, true, 111, item => item.Name, 112, (string)Localizer[LiteralLookup.juv(97171)], 113, BitDataGridAlign.Left, 114, new RenderFragment(RenderNameFilter));
        // The same looked-up markup literal is placed between every pair of adjacent columns.
        builder.AddMarkupContent(121, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddPropertyColumnWithTitle<TheoryExam, string>(builder, 122, null, 123, item => item.Description, 124, LiteralLookup.juv(97090), 125, BitDataGridAlign.Left, 126, new RenderFragment(RenderDescriptionFilter));
        builder.AddMarkupContent(133, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddSortableFilterablePropertyColumnWithTitle<TheoryExam, double>(builder, 134, null, 135, true, 136, item => item.TotalMarks, 137, LiteralLookup.juv(96440), 138, BitDataGridAlign.Left);
        builder.AddMarkupContent(139, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddFilterablePropertyColumnWithTitle<TheoryExam, string>(builder, 140, null, 141, true, 142, item => item.Duration, 143, LiteralLookup.juv(97263), 144, BitDataGridAlign.Left);
        builder.AddMarkupContent(145, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddFilterablePropertyColumnWithAlign<TheoryExam, string>(builder, 146, null, 147, true, 148, LiteralLookup.juv(97113), 149, item => item.EndDateStr, 150, BitDataGridAlign.Left);
        builder.AddMarkupContent(151, LiteralLookup.juv(97270));
        // For each row, the template lambda creates a new scope holding this page and that row's
        // theoryExam, then returns the scope's BuildContent as the cell fragment. A fresh scope
        // per call keeps rows from sharing captured state.
        DataGridColumnBuilder.AddTemplateColumnWithAlign<TheoryExam>(builder, 152, null, 153, (string)Localizer[LiteralLookup.juv(97131)], 154, BitDataGridAlign.Center, 155, theoryExam =>
        {
            var scope = new TitleCellScope();
            scope.Page = this;
            scope.theoryExam = theoryExam;
            return new RenderFragment(scope.BuildContent);
        });
        builder.AddMarkupContent(182, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddTemplateColumnWithHeader<TheoryExam>(builder, 183, null, 184, LiteralLookup.juv(97066), 185, BitDataGridAlign.Center, 186, theoryExam =>
        {
            var scope = new StatusCellScope();
            scope.Page = this;
            scope.theoryExam = theoryExam;
            return new RenderFragment(scope.BuildContent);
        });
        builder.AddMarkupContent(202, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddSortablePropertyColumnWithAlign<TheoryExam, string>(builder, 203, null, 204, true, 205, item => item.Status, 206, LiteralLookup.juv(97097), 207, BitDataGridAlign.Left);
        builder.AddMarkupContent(208, LiteralLookup.juv(97270));
        DataGridColumnBuilder.AddSortablePropertyColumnWithHeader<TheoryExam, string>(builder, 209, null, 210, true, 211, LiteralLookup.juv(96432), 212, item => item.RejectionReason, 213, BitDataGridAlign.Left);
        builder.AddMarkupContent(214, LiteralLookup.juv(97270));
        // The last column repeats the per-row scope pattern with ActionsCellScope.
        DataGridColumnBuilder.AddTemplateColumnWithSortAndTitle<TheoryExam>(builder, 215, null, 216, BitDataGridAlign.Center, 217, LiteralLookup.juv(97082), 218, theoryExam =>
        {
            var scope = new ActionsCellScope();
            scope.Page = this;
            scope.theoryExam = theoryExam;
            return new RenderFragment(scope.BuildContent);
        });
    }

    /// <summary>
    /// Filter content for the Name column. It binds ExamFilter with the same value, callback and
    /// expression triple as the toolbar box, so each edit replaces ExamFilter with the box's new
    /// text.
    /// </summary>
    private void RenderNameFilter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<BitSearchBox>(115);
        builder.AddComponentParameter(116, LiteralLookup.juv(96393), (string)Localizer[LiteralLookup.juv(96495)]);
        builder.AddComponentParameter(117, LiteralLookup.juv(96275), (IReadOnlyDictionary<string, object>)new Dictionary<string, object> { { LiteralLookup.juv(96361), true } });
        builder.AddComponentParameter(118, LiteralLookup.juv(96660), ExamFilter);
        builder.AddComponentParameter(119, LiteralLookup.juv(96650), EventCallback.Factory.Create<string>(this, value => ExamFilter = value));
        builder.AddComponentParameter(120, LiteralLookup.juv(96666), (Expression<Func<string>>)(() => ExamFilter));
        builder.CloseComponent();
    }

    /// <summary>
    /// Filter content for the Description column. It binds the same DescriptionFilter field as
    /// RenderToolbarSearch, so both boxes show one shared value.
    /// </summary>
    private void RenderDescriptionFilter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<BitSearchBox>(127);
        builder.AddComponentParameter(128, LiteralLookup.juv(96568), (string)Localizer[LiteralLookup.juv(96548)]);
        builder.AddComponentParameter(129, LiteralLookup.juv(97964), (IReadOnlyDictionary<string, object>)new Dictionary<string, object> { { LiteralLookup.juv(97999), true } });
        builder.AddComponentParameter(130, LiteralLookup.juv(96529), DescriptionFilter);
        builder.AddComponentParameter(131, LiteralLookup.juv(96767), EventCallback.Factory.Create<string>(this, value => DescriptionFilter = value));
        builder.AddComponentParameter(132, LiteralLookup.juv(96712), (Expression<Func<string>>)(() => DescriptionFilter));
        builder.CloseComponent();
    }
}
