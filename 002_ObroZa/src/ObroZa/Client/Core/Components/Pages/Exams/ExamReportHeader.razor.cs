/*
 * Reads three numeric entries from the MCQExamDetails parameter at initialization, derives two
 * further counts from them, and splits the dictionary into two three-entry groups by position.
 * After each render it passes the counts, labels and colors to the JavaScript function
 * renderExamResultChart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamReportHeader : AppComponentBase
{
    [Parameter]
    public Dictionary<string, string> MCQExamDetails { get; set; }

    #region Properties

    private IEnumerable<KeyValuePair<string, string>> SelectedAnswerDetails { get; set; }

    private IEnumerable<KeyValuePair<string, string>> CorrectAnswerDetails { get; set; }

    private int ExamSubmittedResult { get; set; }
    private int TotalMarks { get; set; }
    private int SecuredMarks { get; set; }
    private int TotalIncorrect { get; set; }
    private int TotalCorrect { get; set; }

    #endregion

    #region Lifecycle and OverridableMethods

    protected override async Task OnAfterFirstRenderAsync()
    {
        await base.OnAfterFirstRenderAsync();
    }

    protected override async Task OnInitAsync()
    {
        await base.OnInitAsync();

        // Each key must be present or the indexer throws KeyNotFoundException, and each value must
        // parse as an integer or Convert.ToInt32 throws FormatException.
        ExamSubmittedResult = Convert.ToInt32(MCQExamDetails["Total Questions Submitted"]);
        TotalMarks = Convert.ToInt32(MCQExamDetails["Total Score"]);
        SecuredMarks = Convert.ToInt32(MCQExamDetails["Score Self-appraised"]);
        // Example: 10 submitted, total score 8 and self-appraised 5 give TotalIncorrect 2 and
        // TotalCorrect 3.
        TotalIncorrect = ExamSubmittedResult - TotalMarks;
        TotalCorrect = TotalMarks - SecuredMarks;

        // Picks entries by position in the dictionary's enumeration order: indexes 1–3, then 4–6.
        // A smaller dictionary yields shorter or empty sequences.
        SelectedAnswerDetails = MCQExamDetails.Skip(1).Take(3);
        CorrectAnswerDetails = MCQExamDetails.Skip(4).Take(3);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Runs after every render, not only the first. The three arrays are matched by index, so
        // values, labels and colors must stay in the same order.
        await JSRuntime.InvokeVoidAsync("renderExamResultChart",
            new int[] { TotalIncorrect, SecuredMarks, TotalCorrect },
            new string[] { "Total Incorrect", "Result", "Total CorrectAnswer" },
            new string[] { "red", "black", "darkgoldenrod" });

        await base.OnAfterRenderAsync(firstRender);
    }

    #endregion
}
