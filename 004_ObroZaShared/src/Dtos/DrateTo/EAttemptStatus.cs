namespace ObroZa.Shared.Dtos.DrateTo
{
    /// <summary>
    /// What became of an MCQ exam attempt, as ExamAttemptsDto.EStatus carries it (an int): the
    /// learner sat it (Present), it was marked (Evaluated), or the learner missed it (Absent).
    /// </summary>
    public enum EAttemptStatus
    {
        Present = 1,
        Evaluated = 2,
        Absent = 3
    }
}
