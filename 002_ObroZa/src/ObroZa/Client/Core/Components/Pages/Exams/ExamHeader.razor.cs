/*
 * Shows an exam header with a countdown that starts at the exam duration and, on reaching zero,
 * disables its timer and invokes the submit callback. Initialization seeds the counter and display
 * text, then starts a one-second System.Timers.Timer. Each tick decrements the counter, reformats
 * the text and requests a re-render through InvokeAsync. Disposal detaches and disposes the timer.
 */
namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamHeader : AppComponentBase
{
    private bool disposed;

    private TimeSpan timeSpan;

    private System.Timers.Timer? aTimer;

    [Parameter]
    public string ExamDisplayName { get; set; } = string.Empty;

    [Parameter]
    public int TotalQuestions { get; set; }

    [Parameter]
    public int CurrentQuestionIndex { get; set; }

    [Parameter]
    public EventCallback OnToggleMenu { get; set; }

    [Parameter]
    public int ExamDurationInSeconds { get; set; }

    [Parameter]
    public EventCallback OnSubmitButtonClick { get; set; }

    private string _remainingTimeText = string.Empty;

    /// <summary>
    /// OnInitAsync overwrites this with ExamDurationInSeconds, so 60 applies only before
    /// initialization.
    /// </summary>
    int remainingTime = 60;
    protected override Task OnInitAsync()
    {
        remainingTime = ExamDurationInSeconds;

        timeSpan = TimeSpan.FromSeconds(ExamDurationInSeconds);

        StartTimer();

        // Colons are escaped for TimeSpan formatting, so 90 seconds shows as 00:01:30:000; fff
        // stays 000 because values are whole seconds.
        _remainingTimeText = string.Format("{0:hh\\:mm\\:ss\\:fff}", timeSpan);

        return base.OnInitAsync();
    }

    private async Task HandleToggleMenuCallback()
    {
        await OnToggleMenu.InvokeAsync();
    }

    protected override async ValueTask DisposeAsync(bool disposing)
    {
        await base.DisposeAsync(disposing);

        if (disposed) return;

        if (disposing)
        {
            if (aTimer is not null)
            {
                // Detaching the handler means the timer no longer references this component.
                aTimer.Elapsed -= OnTimedEvent;
                aTimer.Dispose();
            }

            disposed = true;
        }
    }

    /// <summary>
    /// Returns the seconds still remaining.
    /// </summary>
    public int GetRemainingSeconds()
    {
        return remainingTime;
    }

    public void StartTimer()
    {
        aTimer = new System.Timers.Timer(TimeSpan.FromSeconds(1));

        aTimer.Elapsed += OnTimedEvent;
        aTimer.Enabled = true;

        aTimer.Start();
    }

    private void OnTimedEvent(Object? source, System.Timers.ElapsedEventArgs e)
    {
        // A 2-second exam decrements on the first two ticks, then submits on the third.
        if (remainingTime > 0)
        {
            remainingTime--;
        }
        else
        {
            aTimer!.Enabled = false;

            InvokeAsync(async () => { await OnSubmitButtonClick.InvokeAsync(); });
        }

        timeSpan = TimeSpan.FromSeconds(remainingTime);

        _remainingTimeText = String.Format("{0:hh\\:mm\\:ss\\:fff}", timeSpan);

        // StateHasChanged must run on the renderer's dispatcher, while Elapsed fires on a
        // thread-pool thread.
        InvokeAsync(() =>
        {
            StateHasChanged();
        });
    }

    public System.Timers.Timer? GetTimer => aTimer;
}
