/*
 * Holds the state of an authorized exam page reached by an integer exam id in the route: the
 * current question position, section and navigation flags, dialog and panel flags, attempt and
 * user numbers, injected browser, storage and messaging services, and database context factories.
 * Its small helpers turn the zero-based position into a one-based number, route the dialog message
 * through one backing field, build option labels and publish a suspend flag to subscribers.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Client.Core.Components.Layout;
using ObroZa.Client.Core.Data;
using ObroZa.Client.Core.Services;
using ObroZa.Client.Core.Services.Contracts;
using Bit.BlazorUI;
using ObroZa.Shared.Services.Contracts;
using Bit.Butil;
using Microsoft.AspNetCore.Components;

namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize, Route("/exam/{ExamId:int}")]
public partial class ExamPage : AppComponentBase
{
    bool isDisposed;
    bool isWindowCloseHandled;
    bool IsMenuPanelOpen;
    bool isSubmitted;
    bool isExamRunning;
    IDisposable? subscription;
    ConfirmMessageBox ConfirmBox = default!;
    int ExamDurationInSeconds;
    bool HasSections;
    int TotalQuestions;
    /// <summary>
    /// Zero-based position of the question on screen; DisplayQuestionNumber adds one before showing
    /// it.
    /// </summary>
    int currentIndex;
    int SelectedOptionId;
    int savedOptionId;
    int attemptCount;
    int userId;

    [AutoInject] Window browserWindow = default!;
    [AutoInject] Keyboard keyListener = default!;
    [AutoInject] IAuthTokenProvider tokenProvider = default!;
    [AutoInject] IStorageService storage = default!;
    [AutoInject] IProductService productService = default!;
    [AutoInject] IWindowEventsService windowEvents = default!;
    [AutoInject] IBitDeviceCoordinator deviceCoordinator = default!;
    [AutoInject] IPubSubService pubSub = default!;

    [AutoInject]
    public IDbContextFactory<ExamAppDbContext> ExamDbContextFactory { get; set; } = default!;
    
    [AutoInject]
    public IDbContextFactory<ClientAppDbContext> ClientDbContextFactory { get; set; } = default!;

    bool IsSectionNavigationRestricted;
    bool IsQuestionNavigationRestricted;
    ExamHeader header = default!;
    ExamFooter footer = default!;

    SectionsAndQuestions sectionsView = default!;

    [Parameter]
    public int ExamId { get; set; }

    public int CurrentAttemptId { get; set; }

    int? activeSectionId;
    int? furthestSectionIndex;
    
    BitDialog? dialog;
    string? DialogTitle;
    string? StatusHtml;

    string? notes;
    bool IsConfirmDialogOpen;
    bool IsBlockingNoticeOpen;
    System.Threading.Timer? remoteCheckTimer;
    bool IsSummaryDialogOpen;

    int DisplayQuestionNumber
    {
        // Index 0 shows as question 1, and index 4 as question 5.
        get => currentIndex + 1; 
    }

    /// <summary>
    /// Both accessors use notes, so setting DialogMessage and then reading notes gives the same
    /// text.
    /// </summary>
    string? DialogMessage
    {
        get
        {
            return notes;
        }
        set
        {
            notes = value;
        }
    }

    /// <summary>
    /// For an option whose QuestionId is 2, the label starts with 3, followed by the looked-up
    /// suffix.
    /// </summary>
    private string FormatOptionLabel(QuestionOptionsDto item)
    {
        // Shows QuestionId + 1 without writing back into the option's own QuestionId, so the DTO
        // stays the same each time a label is formatted and every re-render shows the same label.
        return $"{item.QuestionId + 1}{LiteralLookup.juv(93399)}";
    }

    void TogglePanel()
    {
        // Each call flips the flag, so two calls leave the panel as it was.
        IsMenuPanelOpen = !IsMenuPanelOpen;
    }

    void PublishSuspendState(bool isSuspended)
    {
        // Subscribers to the looked-up key get the flag exactly as passed, so the caller chooses
        // both the true and the false case.
        pubSub.Publish(LiteralLookup.juv(93196), isSuspended);
    }
}
