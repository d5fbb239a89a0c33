/*
 * Carries a collection of exam attempt records as one object.
 */
using System.Collections.Generic;

namespace ObroZa.Shared.Dtos.DrateTo
{
    public class ExamAttemptListDto
    {
        public List<ExamAttemptsDto> ExamAttempts { get; set; }
    }
}
