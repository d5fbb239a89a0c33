/*
 * Builds the exam page's render tree by hand: a page title, an exam header, the current question
 * (with an optional shared passage above it and a choice group of options), a question navigator
 * shown both inline and inside a slide-out panel, a footer, a confirm box and three dialogs. The
 * fields below hold the exam, question, options and sets. Rendering only reads them and passes
 * them to child components, while the event callbacks send user actions back into this partial
 * class's methods. Component references are captured into header, sectionsView, footer, ConfirmBox
 * and dialog so other code can call those instances after a render. Every sequence number is a
 * fixed constant tied to its call site, so Blazor's diffing can match frames between renders.
 */
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ObroZa.Shared.Dtos.DrateTo;
using ConfirmMessageBox = ObroZa.Client.Core.Components.Layout.ConfirmMessageBox;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{
    /// <summary>
    /// The current exam, created with new() so the first render never reads a null; only its
    /// Instruction is read here, for the footer.
    /// </summary>
    private MCQExamDto CurrentMcqExam = new();

    private string ExamTitle = string.Empty;

    /// <summary>
    /// Per-section question counts, handed unchanged to both the inline navigator and the panel
    /// navigator.
    /// </summary>
    private Dictionary<ExamSection, int> SectionQuestionCounts = new();

    /// <summary>
    /// The question on screen. Its CommonData decides whether the passage pane exists and which
    /// layout class the question column gets, and its Question text is emitted as raw markup.
    /// </summary>
    private QuestionsDto CurrentQuestion = new();

    private ExamSetDto CurrentSet = new();

    /// <summary>
    /// The items of the option choice group for the current question.
    /// </summary>
    private List<QuestionOptionsDto> Options = new();

    /// <summary>
    /// Exam sets passed to both navigators.
    /// </summary>
    private List<ExamSetDto> ExamSets = new();

    private string[] PrimaryLabelKeys = ["ExamPage.Information", "ExamPage.QuestionsNavigation", "ExamPage.AnswerAndNext", "ExamPage.ReviewAndMarkQuestions", "ExamPage.EndingTheExamWarning", "ExamPage.ExamWillAutomaticallyEnd", "ExamPage.If10MinsBeforeEnd", "ExamPage.If5MinsBeforeEnd", "ExamPage.CloseAllBrowsers", "ExamPage.DoNotUseMobiles", "ExamPage.BrowserConfig", "ExamPage.NotifyViolations", "ExamPage.CameraNeededForMonitoring", "ExamPage.NoPersonInVideoFrame"];
    private string[] SecondaryLabelKeys = ["BrowserConfig", "Questions", "Page", "of", "BeforeStart", "BeVigilant", "RegularProgress", "QuestionNotAnswered", "End", "Review", "You", "ExamAllottedTime"];

    private ExamAttemptsDto Attempts = new();

    private string StatusText = "";

    /// <summary>
    /// Title of the summary dialog.
    /// </summary>
    private string SummaryTitle = string.Empty;

    /// <summary>
    /// Body of the summary dialog. It is added with AddContent as a plain string, so it is
    /// HTML-encoded, unlike StatusHtml and the question text.
    /// </summary>
    private string BodyText = string.Empty;

    /// <summary>
    /// Every branch point here is the CommonData null check. The rest of the tree has the same
    /// shape on every render, so sequence numbers stay stable apart from the optional passage
    /// block.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // Child content of PageTitle: the localizer is indexed with a key from LiteralLookup.juv,
        // and the cast to string yields the localized text.
        builder.AddAttribute(1, LiteralLookup.juv(90901), (RenderFragment)(childBuilder =>
        {
            childBuilder.AddContent(2, (string)Localizer[LiteralLookup.juv(94212)]);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(3, LiteralLookup.juv(93629));

        builder.OpenElement(4, LiteralLookup.juv(93602));
        builder.AddAttribute(5, LiteralLookup.juv(93260));

        builder.OpenComponent<ExamHeader>(6);
        // The header's toggle callback runs TogglePanel, and its other callback at sequence 12
        // ends the exam through FinishExamAsync.
        builder.AddComponentParameter(7, LiteralLookup.juv(91102), EventCallback.Factory.Create(this, TogglePanel));
        builder.AddComponentParameter(8, LiteralLookup.juv(91083), DisplayQuestionNumber);
        builder.AddComponentParameter(9, LiteralLookup.juv(91135), TotalQuestions);
        builder.AddComponentParameter(10, LiteralLookup.juv(91118), ExamTitle);
        builder.AddComponentParameter(11, LiteralLookup.juv(90648), ExamDurationInSeconds);
        builder.AddComponentParameter(12, LiteralLookup.juv(90697), EventCallback.Factory.Create(this, FinishExamAsync));
        // The header field is assigned when this frame is attached, so it is null until the first
        // render completes.
        builder.AddComponentReferenceCapture(13, value => header = (ExamHeader)value);
        builder.CloseComponent();
        builder.AddMarkupContent(14, LiteralLookup.juv(93607));

        builder.OpenElement(15, LiteralLookup.juv(93507));
        builder.AddAttribute(16, LiteralLookup.juv(93260));

        builder.OpenElement(17, LiteralLookup.juv(93625));
        builder.AddAttribute(18, LiteralLookup.juv(90912), LiteralLookup.juv(90918));
        builder.AddAttribute(19, LiteralLookup.juv(93260));

        builder.OpenElement(20, LiteralLookup.juv(90882));
        builder.AddAttribute(21, LiteralLookup.juv(90912), LiteralLookup.juv(90890));
        builder.AddAttribute(22, LiteralLookup.juv(93260));

        builder.OpenElement(23, LiteralLookup.juv(93625));
        builder.AddAttribute(24, LiteralLookup.juv(90912), LiteralLookup.juv(91003));
        builder.AddAttribute(25, LiteralLookup.juv(93260));

        // The shared-passage pane is rendered only when the question carries CommonData. When it
        // is null, sequences 26 to 33 are skipped entirely.
        if (CurrentQuestion.CommonData != null)
        {
            builder.OpenElement(26, LiteralLookup.juv(93625));
            builder.AddAttribute(27, LiteralLookup.juv(90912), LiteralLookup.juv(90986));
            builder.AddAttribute(28, LiteralLookup.juv(93260));
            builder.OpenElement(29, LiteralLookup.juv(93625));
            builder.AddAttribute(30, LiteralLookup.juv(90912), LiteralLookup.juv(90966));
            builder.AddAttribute(31, LiteralLookup.juv(93260));
            // Casting to MarkupString inserts CommonData as HTML without encoding.
            builder.AddContent(32, (MarkupString)CurrentQuestion.CommonData);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(33, LiteralLookup.juv(90958));
        }

        builder.OpenElement(34, LiteralLookup.juv(93625));
        // The class is a common prefix plus one of two suffixes chosen by the same CommonData null
        // check, so the question column's layout matches whether the passage pane is present.
        builder.AddAttribute(35, LiteralLookup.juv(90912),
            LiteralLookup.juv(90348) + (CurrentQuestion.CommonData == null ? LiteralLookup.juv(90126) : LiteralLookup.juv(90172)));
        builder.AddAttribute(36, LiteralLookup.juv(93260));
        builder.AddMarkupContent(37, LiteralLookup.juv(90200));

        builder.OpenElement(38, LiteralLookup.juv(93625));
        builder.AddAttribute(39, LiteralLookup.juv(90912), LiteralLookup.juv(90526));
        builder.AddAttribute(40, LiteralLookup.juv(93260));
        builder.AddMarkupContent(41, LiteralLookup.juv(90622));
        // The displayed question number is written between two static markup fragments, ahead of
        // the question body.
        builder.AddContent(42, DisplayQuestionNumber);
        builder.AddMarkupContent(43, LiteralLookup.juv(90591));
        builder.OpenElement(44, LiteralLookup.juv(93625));
        builder.AddAttribute(45, LiteralLookup.juv(93260));
        builder.AddContent(46, (MarkupString)CurrentQuestion.Question);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(47, LiteralLookup.juv(90400));

        builder.OpenElement(48, LiteralLookup.juv(93625));
        builder.AddAttribute(49, LiteralLookup.juv(90912), LiteralLookup.juv(90397));
        builder.AddAttribute(50, LiteralLookup.juv(93260));

        // The selectors map each option's text to QuestionOption, while the value and index member
        // names come from LiteralLookup.juv.
        var nameSelectors = new BitChoiceGroupNameSelectors<QuestionOptionsDto, int>();
        nameSelectors.Text.Selector = option => option.QuestionOption;
        nameSelectors.Value.Name = LiteralLookup.juv(90487);
        nameSelectors.Index = LiteralLookup.juv(90466);

        // SelectedOptionId serves as the initial value, the default and the getter, so all
        // three always reflect the same field. The callback writes the chosen value straight back
        // into that field.
        ChoiceGroupRenderer.BuildChoiceGroupWithDefault<QuestionOptionsDto, int>(builder, 51,
            52, nameSelectors,
            53, Options,
            54, SelectedOptionId,
            55, SelectedOptionId,
            56, EventCallback.Factory.Create<int>(this, value => SelectedOptionId = value),
            57, () => SelectedOptionId,
            58, item => childBuilder =>
            {
                // The item label is produced by FormatOptionLabel for each option.
                childBuilder.AddContent(59, FormatOptionLabel(item));
            },
            60, context => childBuilder =>
            {
                // The option body is rendered as raw HTML from QuestionOption.
                childBuilder.AddContent(61, (MarkupString)context.QuestionOption);
            });

        // These four closes end the elements opened at sequences 48, 34, 23 and 20. The element at
        // sequence 17 stays open to hold the navigator and the panel, and it is closed right after
        // the panel.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(62, LiteralLookup.juv(91782));

        builder.OpenElement(63, LiteralLookup.juv(90882));
        builder.AddAttribute(64, LiteralLookup.juv(91657), LiteralLookup.juv(91763));
        builder.AddAttribute(65, LiteralLookup.juv(90912), LiteralLookup.juv(91732));
        builder.AddAttribute(66, LiteralLookup.juv(93260));

        // This inline question list receives the navigation restrictions. The copy inside the
        // panel further down does not.
        builder.OpenComponent<SectionsAndQuestions>(67);
        // Selecting a question in the navigator calls NavigateToQuestionAsync with the chosen int.
        builder.AddComponentParameter(68, LiteralLookup.juv(92084), EventCallback.Factory.Create<int>(this, NavigateToQuestionAsync));
        builder.AddComponentParameter(69, LiteralLookup.juv(92067), TotalQuestions);
        builder.AddComponentParameter(70, LiteralLookup.juv(91895), SectionQuestionCounts);
        builder.AddComponentParameter(71, LiteralLookup.juv(91857), ExamSets);
        builder.AddComponentParameter(72, LiteralLookup.juv(91869), HasSections);
        builder.AddComponentParameter(73, LiteralLookup.juv(91913), IsQuestionNavigationRestricted);
        builder.AddComponentParameter(74, LiteralLookup.juv(91986), IsSectionNavigationRestricted);
        // Only this inline navigator is captured into sectionsView. The panel copy has no
        // reference capture.
        builder.AddComponentReferenceCapture(75, value => sectionsView = (SectionsAndQuestions)value);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(76, LiteralLookup.juv(91782));

        builder.OpenComponent<BitPanel>(77);
        // The panel's three leading parameters are fixed values from LiteralLookup.juv and do not
        // depend on page state.
        builder.AddComponentParameter(78, LiteralLookup.juv(91975), LiteralLookup.juv(91325));
        builder.AddComponentParameter(79, LiteralLookup.juv(91267), LiteralLookup.juv(91376));
        builder.AddComponentParameter(80, LiteralLookup.juv(92120), LiteralLookup.juv(92111));
        // Panel visibility is two-way bound to IsMenuPanelOpen, so closing the panel from
        // inside it clears the field.
        builder.AddComponentParameter(81, LiteralLookup.juv(91837), IsMenuPanelOpen);
        builder.AddComponentParameter(82, LiteralLookup.juv(91812), EventCallback.Factory.Create<bool>(this, value => IsMenuPanelOpen = value));
        // The panel body is static markup followed by a second navigator with the same data and
        // navigation callback but without the restriction flags.
        builder.AddAttribute(83, LiteralLookup.juv(90901), (RenderFragment)(childBuilder =>
        {
            childBuilder.AddMarkupContent(84, LiteralLookup.juv(94304));
            childBuilder.OpenComponent<SectionsAndQuestions>(85);
            childBuilder.AddComponentParameter(86, LiteralLookup.juv(85237), EventCallback.Factory.Create<int>(this, NavigateToQuestionAsync));
            childBuilder.AddComponentParameter(87, LiteralLookup.juv(84436), TotalQuestions);
            childBuilder.AddComponentParameter(88, LiteralLookup.juv(86001), SectionQuestionCounts);
            childBuilder.AddComponentParameter(89, LiteralLookup.juv(85888), ExamSets);
            childBuilder.AddComponentParameter(90, LiteralLookup.juv(85935), HasSections);
            childBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        // Closes the sequence-17 element and then the sequence-15 element, which returns the tree
        // to the outer element opened at sequence 4.
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(91, LiteralLookup.juv(93607));

        builder.OpenComponent<ExamFooter>(92);
        // The footer receives the exam's Instruction. Each of its callbacks carries an int into
        // LoadNextQuestionAsync, SelectSectionAsync, SelectQuestionAsync, ClearAnswerAsync or
        // FinishExamAsync.
        builder.AddComponentParameter(93, LiteralLookup.juv(91849), CurrentMcqExam.Instruction);
        builder.AddComponentParameter(94, LiteralLookup.juv(91702), EventCallback.Factory.Create<int>(this, LoadNextQuestionAsync));
        builder.AddComponentParameter(95, LiteralLookup.juv(91692), EventCallback.Factory.Create<int>(this, SelectSectionAsync));
        builder.AddComponentParameter(96, LiteralLookup.juv(92058), EventCallback.Factory.Create<int>(this, SelectQuestionAsync));
        builder.AddComponentParameter(97, LiteralLookup.juv(92154), EventCallback.Factory.Create<int>(this, ClearAnswerAsync));
        builder.AddComponentParameter(98, LiteralLookup.juv(90697), EventCallback.Factory.Create<int>(this, FinishExamAsync));
        // The footer reference is captured after the outer element's content so the footer can be
        // driven directly.
        builder.AddComponentReferenceCapture(99, value => footer = (ExamFooter)value);
        builder.CloseComponent();
        // Closes the outer element opened at sequence 4. Everything after this is rendered outside
        // it.
        builder.CloseElement();
        builder.AddMarkupContent(100, LiteralLookup.juv(93629));

        builder.OpenComponent<ConfirmMessageBox>(101);
        // The confirm box gets no parameters and is reached only through the captured ConfirmBox
        // reference.
        builder.AddComponentReferenceCapture(102, value => ConfirmBox = (ConfirmMessageBox)value);
        builder.CloseComponent();
        builder.AddMarkupContent(103, LiteralLookup.juv(91779));

        builder.OpenComponent<BitDialog>(104);
        builder.AddComponentParameter(105, LiteralLookup.juv(90477), SummaryTitle);
        // Summary dialog visibility is two-way bound to IsSummaryDialogOpen, so a close from
        // inside the dialog clears the field.
        builder.AddComponentParameter(106, LiteralLookup.juv(91837), IsSummaryDialogOpen);
        builder.AddComponentParameter(107, LiteralLookup.juv(91812), EventCallback.Factory.Create<bool>(this, value => IsSummaryDialogOpen = value));
        builder.AddAttribute(108, LiteralLookup.juv(90901), (RenderFragment)(childBuilder =>
        {
            childBuilder.AddContent(109, BodyText);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(110, LiteralLookup.juv(91779));

        builder.OpenComponent<BitDialog>(111);
        builder.AddComponentParameter(112, LiteralLookup.juv(90477), DialogTitle);
        // The dialog's MouseEventArgs callback runs StartTimerAsync, so the timer starts from an
        // action taken in this dialog.
        builder.AddComponentParameter(113, LiteralLookup.juv(90440), EventCallback.Factory.Create<MouseEventArgs>(this, StartTimerAsync));
        builder.AddComponentParameter(114, LiteralLookup.juv(90487), DialogMessage);
        // The same three fixed bool parameters, true, false and false, are repeated on the last
        // dialog.
        builder.AddComponentParameter(115, LiteralLookup.juv(91678), true);
        builder.AddComponentParameter(116, LiteralLookup.juv(91794), false);
        builder.AddComponentParameter(117, LiteralLookup.juv(90445), false);
        // Visibility is two-way bound to IsConfirmDialogOpen in the same way as the summary
        // dialog.
        builder.AddComponentParameter(118, LiteralLookup.juv(91837), IsConfirmDialogOpen);
        builder.AddComponentParameter(119, LiteralLookup.juv(91812), EventCallback.Factory.Create<bool>(this, value => IsConfirmDialogOpen = value));
        builder.AddAttribute(120, LiteralLookup.juv(90901), (RenderFragment)(childBuilder =>
        {
            childBuilder.OpenElement(121, LiteralLookup.juv(85252));
            childBuilder.AddAttribute(122, LiteralLookup.juv(85351), LiteralLookup.juv(85333));
            childBuilder.AddAttribute(123, LiteralLookup.juv(85360));
            // StatusHtml is inserted as unencoded markup inside the dialog's body element.
            childBuilder.AddContent(124, (MarkupString)StatusHtml);
            childBuilder.CloseElement();
        }));
        // The captured dialog reference lets code act on this confirm dialog instance directly.
        builder.AddComponentReferenceCapture(125, value => dialog = (BitDialog)value);
        builder.CloseComponent();
        builder.AddMarkupContent(126, LiteralLookup.juv(93629));

        builder.OpenComponent<BitDialog>(127);
        builder.AddComponentParameter(128, LiteralLookup.juv(91678), true);
        builder.AddComponentParameter(129, LiteralLookup.juv(91794), false);
        builder.AddComponentParameter(130, LiteralLookup.juv(90445), false);
        // The last dialog's visibility follows IsBlockingNoticeOpen. Its body is a fixed markup fragment
        // with no bound data.
        builder.AddComponentParameter(131, LiteralLookup.juv(91837), IsBlockingNoticeOpen);
        builder.AddComponentParameter(132, LiteralLookup.juv(91812), EventCallback.Factory.Create<bool>(this, value => IsBlockingNoticeOpen = value));
        builder.AddAttribute(133, LiteralLookup.juv(90901), (RenderFragment)(childBuilder =>
        {
            // Static markup only, so no page state can change this dialog's content.
            childBuilder.AddMarkupContent(134, LiteralLookup.juv(81018));
        }));
        builder.CloseComponent();
    }
}
