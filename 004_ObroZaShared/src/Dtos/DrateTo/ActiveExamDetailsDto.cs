namespace ObroZa.Shared.Dtos.DrateTo
{
    /// <summary>
    /// The MCQ exam a learner opens in the exam window: the attempts made at it so far, and the
    /// content and product it belongs to.
    /// </summary>
    public class ActiveExamDetailsDto
    {
        public ExamAttemptListDto examAttemptList { get; set; }
        public RioContentDto ActiveContent { get; set; }
        public EvtaBexDto ActiveProduct { get; set; }
    }
}
