/*
 * Renders the question navigator for an exam, either as a flat row of numbered buttons or as one
 * accordion per section, and runs a countdown for each timed section. Clicks go through
 * GoToQuestionClick, which switches, pauses or resumes the section timer, changes which question
 * buttons are enabled and then raises OnGoToQuestion. One System.Timers timer ticks every second
 * and counts down _sectionTimerSet. When the count reaches zero, the handler retires the section
 * and moves to another one. Section state (IsCurrent, Duration, IsActive) is written back through
 * short-lived database contexts when a section is switched, expires or the component is disposed,
 * so the remaining time survives a reload.
 */
using Bit.BlazorUI;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;

using System.Diagnostics.CodeAnalysis;
using System.Timers;

using Timer = System.Timers.Timer;
namespace ObroZa.Client.Core.Components.Pages.Exams;


public partial class SectionsAndQuestions : AppComponentBase
{

    /// <summary>
    /// Used only in the flat layout, as the upper bound of the one-based button loop.
    /// </summary>
    [Parameter] public int TotalNumberOfQuestions { get; set; }
    [Parameter] public bool HasSections { get; set; }
    /// <summary>
    /// Only the Keys are read. Their enumeration order sets the section order in the view, decides
    /// which section takes over next, and decides how _sectionKeyTime entries line up with
    /// accordions.
    /// </summary>
    [Parameter] public Dictionary<ExamSection, int> SectionWiseQuestionsCount { get; set; }
    /// <summary>
    /// QuestionIndex is zero-based, while QuestionIndexStartingWithOne and the questionIndex
    /// arguments are one-based, hence the "- 1" lookups.
    /// </summary>
    [Parameter] public List<ExamSetDto> QuestionSet { get; set; }
    [Parameter] public EventCallback<int> OnGoToQuestion { get; set; }
    [Parameter] public bool DisableOuestions { get; set; }
    [Parameter] public bool DisableSections { get; set; }

    [AutoInject] public IDbContextFactory<ExamAppDbContext>? ExamDbContextFactory { get; set; }

    /// <summary>
    /// Holds the Ids of timed sections that still have time left, so removing an Id retires that
    /// section. The string values are only the starting times.
    /// </summary>
    private Dictionary<int, string> _sectionKeyActive { get; set; }
    /// <summary>
    /// Holds the display text in mm:ss for each timed section. It is refreshed on each tick for the
    /// current section and read by position in BuildRenderTree.
    /// </summary>
    private Dictionary<int, string> _sectionKeyTime { get; set; }

    /// <summary>
    /// Remaining seconds of the current section. It drops by one per tick and is written back to
    /// Duration on a switch or on dispose.
    /// </summary>
    private int _sectionTimerSet;
    private int _targetSection;
    /// <summary>
    /// Lazy query over QuestionSet for the section whose buttons are enabled in section-lock mode.
    /// It is null until the first navigation.
    /// </summary>
    private IEnumerable<ExamSetDto> _activeSectionQuestions;

    protected override async Task OnInitAsync()
    {
        if (HasSections is true)
        {
            // Presized with null entries so the reference-capture callbacks in BuildRenderTree can
            // assign by index.
            _sectionAccordions = new List<BitAccordion>(new BitAccordion[SectionWiseQuestionsCount.Keys.Count]);
            _sectionKeyActive = new Dictionary<int, string>();

            foreach (var section in SectionWiseQuestionsCount.Keys)
            {
                if (Convert.ToBoolean(section.IsTimed))
                {
                    // Duration is in seconds, so 150 becomes "02:30".
                    _sectionKeyActive.Add(section.Id, TimeSpan.FromSeconds(Convert.ToDouble(section.Duration)).ToString(@"mm\:ss"));
                }
            }

            if (_sectionKeyActive.Count > 0)
            {
                // A copy is made because entries are later removed from _sectionKeyActive while
                // the display map keeps them.
                _sectionKeyTime = new Dictionary<int, string>(_sectionKeyActive);
                // This is not a switch, so StartSectionTimer resumes the section flagged IsCurrent
                // or falls back to the first section.
                StartSectionTimer(sectionChanged: false);
            }

            await base.OnInitAsync();
        }
        else
        {
            await base.OnInitAsync();
        }
    }


    /// <summary>
    /// Takes a one-based index; Single throws unless exactly one question has that index.
    /// </summary>
    public void DisablePanel(int questionIndex)
    {
        int q = questionIndex;

        var set = QuestionSet.Single(s => s.QuestionIndex == q - 1);

        // In question-lock mode every button is disabled except the one just chosen.
        if (DisableOuestions is true)
        {
            QuestionSet?.ForEach(s => s.Disable = true);

            var btn = QuestionSet?.SingleOrDefault(s => s.QuestionIndex == q - 1);
            if (btn is not null)
                btn.Disable = false;
        }
        else if (DisableSections is true)
        {
            // In section-lock mode this acts only when the chosen question belongs to a different
            // section than the enabled one, or when nothing was enabled yet. It then leaves only
            // that section's questions enabled.
            if (_activeSectionQuestions?.First().ExamSectionId != set.ExamSectionId)
            {
                QuestionSet?.ForEach(s => s.Disable = true);
                _activeSectionQuestions = QuestionSet?.Where(s => s.ExamSectionId == set.ExamSectionId);

                _activeSectionQuestions?.ToList().ForEach(s => s.Disable = false);
            }
        }
    }

    public async Task GoToQuestionClick(int questionIndex)
    {
        if (HasSections is true)
        {
            if (questionIndex > 0)
            {
                var q = QuestionSet.Single(q => q.QuestionIndex == questionIndex - 1);

                // There are three cases. Moving to another timed section with time left switches
                // the countdown via StartSectionTimer. Moving to any other section pauses the
                // timer. Staying in a timed section that still has time resumes it.
                if (_currentSection != 0
                    && q.ExamSectionId != _currentSection
                    && _sectionKeyActive.ContainsKey(q.ExamSectionId.GetValueOrDefault()))
                {
                    if (_sectionTimer is not null)
                        _sectionTimer?.Stop();

                    _targetSection = q.ExamSectionId.GetValueOrDefault();
                    StartSectionTimer(sectionChanged: true);
                }
                else if (q.ExamSectionId != _currentSection)
                {
                    if (_sectionTimer is not null)
                        _sectionTimer?.Stop();
                }
                else if (_sectionKeyActive.ContainsKey(_currentSection))
                {
                    _sectionTimer?.Start();
                }
                DisablePanel(questionIndex);
            }
        }

        // Raised even when there are no sections. InvokeAsync is needed because this method is
        // also called from the timer thread.
        await InvokeAsync(async () => await OnGoToQuestion.InvokeAsync(questionIndex));
    }

    protected override Task OnAfterFirstRenderAsync()
    {

        return base.OnAfterFirstRenderAsync();
    }


    private List<BitAccordion> _sectionAccordions = new List<BitAccordion>();
    public List<BitAccordion> GetSectionsView()
        => _sectionAccordions;

    private int _currentSection { get; set; }

    public int GetCurrentSection()
        => _currentSection;

    private Timer _sectionTimer { get; set; }
    public Timer GetSectionTimer => _sectionTimer;

    /// <summary>
    /// Runs on a thread-pool thread once per second.
    /// </summary>
    async void SectionTimer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        try
        {
            // This is the counting phase; the else branch handles a countdown that has reached
            // zero for a section still marked active.
            if (_sectionTimerSet > 0)
            {
                _sectionTimerSet = (int)(_sectionTimerSet) - 1;
            }
            else if (_sectionKeyActive.ContainsKey(_currentSection))
            {
                using ExamAppDbContext examDb = ExamDbContextFactory.CreateDbContext();

                _sectionTimer.Stop();

                // Once its Id is removed, the section can no longer be switched back into as a
                // timed section.
                _sectionKeyActive.Remove(_currentSection);

                var accord = _sectionAccordions.Where(acc => acc.Id == _currentSection.ToString()).SingleOrDefault();

                if (accord is not null)
                {
                    // Runs only when an accordion with this section's Id was captured. It disables
                    // the section's questions in section-lock mode and enables them otherwise.
                    QuestionSet.Where(q => q.ExamSectionId == _currentSection).ToList().ForEach(s => s.Disable = DisableSections);
                }

                int kickToSection = 0;
                // True when another timed section still has time; the first remaining Id in
                // dictionary order becomes the next target.
                if (_sectionKeyActive.GetEnumerator().MoveNext() is true)
                {
                    kickToSection = _sectionKeyActive.First().Key;
                }
                else
                {
                    // The last timed section has run out, so it is closed in the database and
                    // navigation moves to the first section, in key order, with a higher
                    // SortOrder.
                    var section = SectionWiseQuestionsCount.Keys
                        .Single(s => s.Id == _currentSection);

                    section.IsActive = 0;
                    section.Duration = 0;

                    examDb.Update(section);
                    examDb.SaveChanges();

                    if (SectionWiseQuestionsCount.Keys.Any(s => s.SortOrder > section.SortOrder))
                    {
                        kickToSection = SectionWiseQuestionsCount.Keys
                            .First(s => s.SortOrder > section.SortOrder)
                            .Id;
                    }
                }

                // Zero means there is no section to move to. Otherwise the code jumps to the
                // lowest-numbered question of that section, and GoToQuestionClick then restarts or
                // pauses the timer.
                if (kickToSection > 0)
                {
                    await GoToQuestionClick(
                    QuestionSet.Where(q => q.ExamSectionId == kickToSection)
                    .Min(q => q.QuestionIndexStartingWithOne));
                }
            }

            if (_sectionKeyActive.Count > 0)
            {
                // Writes the display time for whichever section is now current; for example, 75
                // seconds shows "01:15".
                _sectionKeyTime[_currentSection] = TimeSpan.FromSeconds(Convert.ToDouble(_sectionTimerSet)).ToString(@"mm\:ss");
            }

            // Marshals the re-render onto the renderer's context, because this handler does not
            // run on it.
            await InvokeAsync(StateHasChanged);
        }
        catch { }
    }

    /// <summary>
    /// Makes one section current, persists the change and starts a fresh one-second countdown from
    /// that section's stored Duration.
    /// </summary>
    public void StartSectionTimer(bool sectionChanged = false)
    {
        using var examDb = ExamDbContextFactory.CreateDbContext();

        // IsCurrent is the persisted marker of the running section, which lets a reloaded page
        // resume it.
        var currentSection = SectionWiseQuestionsCount.Keys.SingleOrDefault(es => es.IsCurrent == 1);

        if (sectionChanged is true)
        {
            // Leaving the old section saves its remaining seconds as Duration and clears its flag.
            currentSection.IsCurrent = 0;
            currentSection.Duration = _sectionTimerSet;
            examDb.Update(currentSection);

            if (DisableSections is true)
            {
                // In section-lock mode a section left with time remaining is dropped from the
                // active set and is not resumed later. The next section is the first one still
                // active. For example, leaving section 1 with 40 seconds left stores Duration 40
                // and removes Id 1, so the first remaining Id becomes current.
                if (currentSection.Duration > 0)
                {
                    _sectionKeyActive.Remove(_currentSection);
                }
                currentSection = SectionWiseQuestionsCount.Keys.FirstOrDefault(s => s.Id == _sectionKeyActive.First().Key);
            }
            else
            {
                // Otherwise the target section is used, unless it is the one being left, in which
                // case the first other section is taken.
                currentSection = SectionWiseQuestionsCount.Keys.FirstOrDefault(s => s.Id == _targetSection && s != currentSection)
                    ?? SectionWiseQuestionsCount.Keys.Except([currentSection]).First();
            }
        }

        // On a first start with no section flagged IsCurrent, the code falls back to the first
        // section.
        if (currentSection is null)
            currentSection = SectionWiseQuestionsCount.Keys.First();

        currentSection.IsCurrent = 1;

        // One SaveChanges writes both the old section's update and the new section's update.
        examDb.UpdateRange(currentSection);
        examDb.SaveChanges();

        _currentSection = currentSection.Id;

        // A new timer is created on every start. Callers stop the old one first because it would
        // otherwise keep running after being replaced.
        _sectionTimer = new Timer(TimeSpan.FromSeconds(1));
        // A null Duration starts the countdown at zero, which the next tick treats as expired if
        // the section is still active.
        _sectionTimerSet = (int)currentSection.Duration.GetValueOrDefault();
        _sectionTimer.Elapsed += SectionTimer_Elapsed;
        _sectionTimer.Enabled = true;
        _sectionTimer.Start();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringTable.juv(96357));
        builder.AddAttribute(1, StringTable.juv(96339));

        if (HasSections is true)
        {
            // Counts the timed sections rendered so far. The Nth timed section reads the Nth entry
            // of _sectionKeyTime, and these line up because both were built by walking
            // SectionWiseQuestionsCount.Keys in the same order.
            int timedSectionIndex = 0;
            int accordionIndex = 0;

            foreach (var examSection in SectionWiseQuestionsCount.Keys)
            {
                builder.OpenComponent<BitAccordion>(2);
                builder.AddComponentParameter(3, StringTable.juv(96706), StringTable.juv(96592));
                builder.AddComponentParameter(4, StringTable.juv(96320), (bool?)true);
                builder.AddComponentParameter(5, StringTable.juv(96761), examSection.Name);
                builder.AddComponentParameter(6, StringTable.juv(96604),
                    examSection.IsTimed.GetValueOrDefault()
                        ? _sectionKeyTime.ElementAt(timedSectionIndex++).Value
                        : "");
                builder.AddComponentParameter(7, StringTable.juv(96584), !DisableSections);
                // Reuses the same entry to pass the timed section's Id as text, which is the form
                // the elapsed handler matches accordion Ids against.
                builder.AddComponentParameter(8, StringTable.juv(97970),
                    examSection.IsTimed.GetValueOrDefault()
                        ? _sectionKeyTime.ElementAt(timedSectionIndex - 1).Key.ToString()
                        : StringTable.juv(97973));
                builder.AddAttribute(9, StringTable.juv(97920), (RenderFragment)(sectionBuilder => RenderSectionQuestions(sectionBuilder, examSection)));
                // Capture callbacks fire after rendering in order, filling the presized list slot
                // by slot.
                builder.AddComponentReferenceCapture(20, accordion => _sectionAccordions[accordionIndex++] = (BitAccordion)accordion);
                builder.CloseComponent();
                builder.AddMarkupContent(21, StringTable.juv(97933));
            }
        }
        else
        {
            builder.OpenElement(22, StringTable.juv(96357));
            builder.AddAttribute(23, StringTable.juv(98029), StringTable.juv(97849));
            builder.AddAttribute(24, StringTable.juv(96339));

            // In the flat layout, ElementAt(num - 1) assumes QuestionSet is ordered by question
            // and holds at least TotalNumberOfQuestions items.
            for (var i = 1; i <= TotalNumberOfQuestions; i++)
            {
                // Copies the loop variable so each click handler gets its own number instead of
                // the final value of i.
                var num = i;

                builder.OpenComponent<BitButton>(25);
                builder.AddComponentParameter(26, StringTable.juv(97916), (BitColor)QuestionSet.ElementAt(num - 1).AttemptedStatusColor);
                builder.AddComponentParameter(27, StringTable.juv(96706), StringTable.juv(98231));
                builder.AddComponentParameter(28, StringTable.juv(98235), EventCallback.Factory.Create<MouseEventArgs>(this, () => GoToQuestionClick(num)));
                builder.AddAttribute(29, StringTable.juv(97920), (RenderFragment)(contentBuilder => contentBuilder.AddContent(30, num)));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private void RenderSectionQuestions(RenderTreeBuilder builder, ExamSection examSection)
    {
        builder.OpenElement(10, StringTable.juv(97287));
        builder.AddAttribute(11, StringTable.juv(97293), StringTable.juv(97395));
        builder.AddAttribute(12, StringTable.juv(97379));

        foreach (var examSet in QuestionSet.Where(qs => qs.ExamSectionId == examSection.Id))
        {
            builder.OpenComponent<BitButton>(13);
            builder.AddComponentParameter(14, StringTable.juv(97768), (BitColor)examSet.AttemptedStatusColor);
            builder.AddComponentParameter(15, StringTable.juv(97360), StringTable.juv(97366));
            builder.AddComponentParameter(16, StringTable.juv(97755), EventCallback.Factory.Create<MouseEventArgs>(this, () => GoToQuestionClick(examSet.QuestionIndexStartingWithOne)));
            // Shows the Disable flags set by DisablePanel and by the elapsed handler once the
            // component re-renders.
            builder.AddComponentParameter(17, StringTable.juv(97651), !examSet.Disable);
            builder.AddAttribute(18, StringTable.juv(97774), (RenderFragment)(contentBuilder => contentBuilder.AddContent(19, examSet.QuestionIndexStartingWithOne)));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    public override void Dispose()
    {
        if (HasSections is true)
        {
            if (_sectionTimer is not null)
                _sectionTimer.Stop();

            // Saves the remaining seconds of the running section for the next load; leaving with
            // 95 seconds left stores Duration 95.
            var currentSectionRef = SectionWiseQuestionsCount.Keys.SingleOrDefault(s => s.Id == _currentSection);

            if (currentSectionRef is not null)
            {
                currentSectionRef.Duration = _sectionTimerSet;
                using var db = ExamDbContextFactory.CreateDbContext();
                db.Update(currentSectionRef);
                db.SaveChanges();
            }
        }

        base.Dispose();
    }
}
