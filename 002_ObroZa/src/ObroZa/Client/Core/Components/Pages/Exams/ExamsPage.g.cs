namespace ObroZa.Client.Core.Components.Pages.Exams
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
    using ObroZa.Shared.Dtos.DrateTo;

    public partial class ExamsPage : AppComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddContent(2, ExamName);
            }
            ));
            __builder.CloseComponent();
            __builder.AddMarkupContent(3, "\r\n\r\n");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "filters");
            __builder.AddAttribute(6, "role");
            if (isLoading)
            {
                __builder.OpenElement(7, "div");
                __builder.AddAttribute(8, "class", "default-list-loading-items");
                __builder.AddAttribute(9, "role");
                __builder.OpenComponent<Bit.BlazorUI.BitSpinnerLoading>(10);
                __builder.AddComponentParameter(11, "Size", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitSize?>(Bit.BlazorUI.BitSize.Large));
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            __builder.OpenElement(12, "div");
            __builder.AddAttribute(13, "class", "filter");
            __builder.AddAttribute(14, "role");
            __builder.OpenElement(15, "label");
            __builder.AddAttribute(16, "class", "filter-label bit-btn");
            __builder.AddAttribute(17, "role");
            __builder.AddContent(18, ExamName);
            __builder.CloseElement();
            __builder.AddMarkupContent(19, "\r\n                ");
            __builder.OpenComponent<Bit.BlazorUI.BitLabel>(20);
            __builder.AddAttribute(21, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(22, "\r\n                                    ");
                __builder2.AddMarkupContent(23, " ");
                __builder2.OpenComponent<Bit.BlazorUI.BitButton>(24);
                __builder2.AddComponentParameter(25, "Class", "option-selected-btn");
                __builder2.AddComponentParameter(26, "IconName", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("Refresh"));
                __builder2.AddComponentParameter(27, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, ReloadDataAsync)));
                __builder2.AddAttribute(28, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(29, (string)Localizer["Refresh"]);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(30, "\r\n                                        ");
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(31, "\r\n                        ");
            __builder.OpenElement(32, "div");
            __builder.AddAttribute(33, "class", "bit-lbl-r");
            __builder.AddAttribute(34, "class", isTheoryExam ? "active" : "");
            __builder.AddAttribute(35, "role");
            __builder.OpenComponent<Bit.BlazorUI.BitDataGrid<ObroZa.Shared.Dtos.DrateTo.Exam>>(36);
            __builder.AddComponentParameter(37, "Items", examsItemsProvider);
            __builder.AddComponentParameter(38, "ResizableColumns", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
            __builder.AddComponentParameter(39, "Pagination", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridPaginationState>(examsPagination));
            __builder.AddAttribute(40, "ChildContent", new Microsoft.AspNetCore.Components.RenderFragment(BuildExamGridColumns));
            __builder.AddComponentReferenceCapture(95, (__value) => {
                examsGrid = (Bit.BlazorUI.BitDataGrid<ObroZa.Shared.Dtos.DrateTo.Exam>)__value;
            }
            );
            __builder.CloseComponent();
            __builder.AddMarkupContent(96, "\r\n                ");
            __builder.OpenComponent<Bit.BlazorUI.BitDataGridPaginator>(97);
            __builder.AddComponentParameter(98, "State", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridPaginationState>(examsPagination));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(99, "\r\n        ");
            __builder.OpenElement(100, "div");
            __builder.AddAttribute(101, "class", "bit-lbl-r");
            __builder.AddAttribute(102, "class", isTheoryExam ? "" : "active");
            __builder.AddAttribute(103, "role");
            __builder.OpenComponent<Bit.BlazorUI.BitDataGrid<ObroZa.Shared.Dtos.DrateTo.TheoryExam>>(104);
            __builder.AddComponentParameter(105, "Items", theoryExamsItemsProvider);
            __builder.AddComponentParameter(106, "ResizableColumns", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
            __builder.AddComponentParameter(107, "Pagination", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridPaginationState>(theoryExamsPagination));
            __builder.AddAttribute(108, "ChildContent", new Microsoft.AspNetCore.Components.RenderFragment(RenderGridColumns));
            __builder.AddComponentReferenceCapture(231, (__value) => {
                theoryExamsGrid = (Bit.BlazorUI.BitDataGrid<ObroZa.Shared.Dtos.DrateTo.TheoryExam>)__value;
            }
            );
            __builder.CloseComponent();
            __builder.AddMarkupContent(232, "\r\n                ");
            __builder.OpenComponent<Bit.BlazorUI.BitDataGridPaginator>(233);
            __builder.AddComponentParameter(234, "State", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridPaginationState>(theoryExamsPagination));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(235, "\r\n");
            __builder.OpenComponent<Bit.BlazorUI.BitDialog>(236);
            __builder.AddComponentParameter(237, "Title", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(dialogTitle));
            __builder.AddComponentParameter(238, "Message", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(dialogMessage));
            __builder.AddComponentParameter(239, "IsOpen", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(isDialogOpen));
            __builder.AddComponentParameter(240, "IsOpenChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.Boolean>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.Boolean>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback<System.Boolean>(this, __value => isDialogOpen = __value, isDialogOpen))));
            __builder.CloseComponent();
            __builder.AddMarkupContent(241, "\r\n");
            __builder.OpenComponent<ObroZa.Client.Core.Components.Layout.ConfirmMessageBox>(242);
            __builder.AddComponentReferenceCapture(243, (__value) => {
                confirmMessageBox = (ObroZa.Client.Core.Components.Layout.ConfirmMessageBox)__value;
            }
            );
            __builder.CloseComponent();
        }

        private string examFilter = string.Empty;
        private string descriptionFilter = string.Empty;
        private Bit.BlazorUI.BitDataGridPaginationState examsPagination = new Bit.BlazorUI.BitDataGridPaginationState { ItemsPerPage = 10 };
        private Bit.BlazorUI.BitDataGridPaginationState theoryExamsPagination = new Bit.BlazorUI.BitDataGridPaginationState { ItemsPerPage = 10 };

        public ExamsPage() { }

        private Task InitializeAsync()
        {
            return base.OnInitAsync();
        }

        private bool MatchesExamName(Exam c)
        {

            return c.Name.Contains(examFilter, StringComparison.InvariantCultureIgnoreCase);

        }
        private bool MatchesExamDescription(Exam c)
        {

            return c.Description.Contains(descriptionFilter, StringComparison.InvariantCultureIgnoreCase);

        }
        // TheoryExam FilterBYName
        private bool MatchesTheoryExamName(TheoryExam c)
        {

            return c.Name.Contains(examFilter, StringComparison.InvariantCultureIgnoreCase);

        }
        private bool MatchesTheoryExamDescription(TheoryExam c)
        {

            return c.Description.Contains(descriptionFilter, StringComparison.InvariantCultureIgnoreCase);

        }

        private void BuildExamGridColumns(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2)
        {
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridPropertyColumn<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>(41);
            __builder2.AddComponentParameter(42, "Sortable", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean?>(true));
            __builder2.AddComponentParameter(43, "Property", (System.Linq.Expressions.Expression<System.Func<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>)((Exam exam) => exam.Name));
            __builder2.AddComponentParameter(44, "Title", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Localizer["Name"]));
            __builder2.AddComponentParameter(45, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Start));
            __builder2.AddComponentParameter(46, "Filter", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<Bit.BlazorUI.BitSearchBox>(47);
                __builder3.AddComponentParameter(48, "Placeholder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Localizer["Filter name..."]));
                __builder3.AddComponentParameter(49, "UnknownAttributes", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IReadOnlyDictionary<System.String, System.Object>>(new Dictionary<string, object>
																				  {
																						  { "data_lpignore", true }
																				  }));
                __builder3.AddComponentParameter(50, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(ExamFilter));
                __builder3.AddComponentParameter(51, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback<System.String>(this, __value => ExamFilter = __value, ExamFilter))));
                __builder3.AddComponentParameter(52, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<System.String>>>((System.Linq.Expressions.Expression<System.Func<System.String>>)(() => ExamFilter)));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(53, "\r\n                        ");
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridPropertyColumn<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>(54);
            __builder2.AddComponentParameter(55, "Property", (System.Linq.Expressions.Expression<System.Func<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>)((Exam exam) => exam.Description));
            __builder2.AddComponentParameter(56, "Title", "Description");
            __builder2.AddComponentParameter(57, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Start));
            __builder2.AddComponentParameter(58, "Filter", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<Bit.BlazorUI.BitSearchBox>(59);
                __builder3.AddComponentParameter(60, "Placeholder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Localizer["Filter description..."]));
                __builder3.AddComponentParameter(61, "UnknownAttributes", new Dictionary<string, object>
																				  {
																						  { "data_lpignore", true }
																				  });
                __builder3.AddComponentParameter(62, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(DescriptionFilter));
                __builder3.AddComponentParameter(63, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback<System.String>(this, __value => DescriptionFilter = __value, DescriptionFilter))));
                __builder3.AddComponentParameter(64, "ValueExpression", (System.Linq.Expressions.Expression<System.Func<System.String>>)(() => DescriptionFilter));
                __builder3.CloseComponent();
            }
            ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(65, "\r\n                        ");
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridPropertyColumn<ObroZa.Shared.Dtos.DrateTo.Exam, System.Double>>(66);
            __builder2.AddComponentParameter(67, "Sortable", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean?>(true));
            __builder2.AddComponentParameter(68, "Property", (System.Linq.Expressions.Expression<System.Func<ObroZa.Shared.Dtos.DrateTo.Exam, System.Double>>)((Exam exam) => exam.TotalMarks));
            __builder2.AddComponentParameter(69, "Title", "Total Marks");
            __builder2.AddComponentParameter(70, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Start));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(71, "\r\n                        ");
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridPropertyColumn<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>(72);
            __builder2.AddComponentParameter(73, "Sortable", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean?>(true));
            __builder2.AddComponentParameter(74, "Property", (System.Linq.Expressions.Expression<System.Func<ObroZa.Shared.Dtos.DrateTo.Exam, System.String>>)((Exam exam) => exam.Duration));
            __builder2.AddComponentParameter(75, "Title", "Duration");
            __builder2.AddComponentParameter(76, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Start));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(77, "\r\n                        ");
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridTemplateColumn<ObroZa.Shared.Dtos.DrateTo.Exam>>(78);
            __builder2.AddComponentParameter(79, "Title", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Localizer["Actions"]));
            __builder2.AddComponentParameter(80, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Center));
            __builder2.AddComponentParameter(81, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<ObroZa.Shared.Dtos.DrateTo.Exam>)((exam) => {
                var actionsCell = new ExamActionsCell();
                actionsCell.Page = this;
                actionsCell.exam = exam;
                return new Microsoft.AspNetCore.Components.RenderFragment(actionsCell.BuildContent);
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(86, "\r\n                        ");
            __builder2.OpenComponent<Bit.BlazorUI.BitDataGridTemplateColumn<ObroZa.Shared.Dtos.DrateTo.Exam>>(87);
            __builder2.AddComponentParameter(88, "Align", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Bit.BlazorUI.BitDataGridAlign>(Bit.BlazorUI.BitDataGridAlign.Center));
            __builder2.AddComponentParameter(89, "Title", "Details");
            __builder2.AddComponentParameter(90, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<ObroZa.Shared.Dtos.DrateTo.Exam>)((exam) => {
                var detailsCell = new ExamDetailsCell();
                detailsCell.Page = this;
                detailsCell.exam = exam;
                return new Microsoft.AspNetCore.Components.RenderFragment(detailsCell.BuildContent);
            }));
            __builder2.CloseComponent();
        }

        private void BuildTheorySearchBox(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder3)
        {
            __builder3.OpenComponent<Bit.BlazorUI.BitSearchBox>(47);
            __builder3.AddComponentParameter(48, "Placeholder", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Localizer["Filter name..."]));
            __builder3.AddComponentParameter(49, "UnknownAttributes", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.IReadOnlyDictionary<System.String, System.Object>>(new Dictionary<string, object>
                                                                                  {
                                                                                          { "data_lpignore", true }
                                                                                  }));
            __builder3.AddComponentParameter(50, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(ExamFilter));
            __builder3.AddComponentParameter(51, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback<System.String>(this, __value => ExamFilter = __value, ExamFilter))));
            __builder3.AddComponentParameter(52, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<System.String>>>((System.Linq.Expressions.Expression<System.Func<System.String>>)(() => ExamFilter)));
            __builder3.CloseComponent();
        }
    }
}
