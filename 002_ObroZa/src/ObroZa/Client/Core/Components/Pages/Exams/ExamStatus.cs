namespace ObroZa.Client.Core.Components.Pages.Exams;

/// <summary>
/// The values of ExamAttemptsDto.EStatus that the exam pages look for: ExamPage.AssignAttempt
/// sets 2 when an attempt starts, and ExamPage.UpdateDbContext sets 8 when it is submitted.
/// </summary>
public enum ExamStatus
{
    InProgress = 2,
    Submitted = 8
}
