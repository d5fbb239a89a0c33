/*
 * Records or clears the answer to the current exam question, then moves to the question at a given
 * position and restores its saved answer. A "Submit" call clears the stored answer, marks the
 * question not attempted and returns without moving. Otherwise a newly chosen option is saved
 * first, because CurrentQuestion and Options are replaced afterwards. SelectedOptionId,
 * savedOptionId, CurrentSet, CurrentQuestion and Options are state shared across calls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Enums;
using ObroZa.Shared.Dtos.DrateTo;

namespace ObroZa.Client.Core.Components.Pages.Exams;

public partial class ExamPage : AppComponentBase
{


    private async Task SubmitAndGo(int questionIndex, string operation)
    {

        await using (var _examDbContext = await ExamDbContextFactory.CreateDbContextAsync())
        {
            var questionOptions = Options.SingleOrDefault(o => o.Id == SelectedOptionId);

            if (operation == "Submit")
            {
                var attemptQuestion = await _examDbContext.ExamAttemptQuestions.FirstOrDefaultAsync(
                bdg => bdg.ExamAttemptId == CurrentAttemptId
                &&
                bdg.ExamQuestionQuestionId == CurrentQuestion.QuestionId
                );

                if (attemptQuestion != null)
                {
                    // Nulling the marks and selection and zeroing the flags leaves no stored
                    // answer for this question.
                    attemptQuestion.MarksObtained = null;

                    attemptQuestion.SelectedOptions = null;

                    attemptQuestion.IsActive = 0;
                    attemptQuestion.EStatus = 0;
                    _examDbContext.ExamAttemptQuestions.Update(attemptQuestion);
                    await _examDbContext.SaveChangesAsync();
                }

                await SetQuestionStatusAsync(CurrentSet.ExamSetId, QuestionAttemptStatus.NotAttempted);

                SelectedOptionId = 0;
                savedOptionId = 0;

                return;
            }

            // Writes only when a real option was picked and it differs from the one last loaded or
            // saved. For example, 7 against a saved 7 skips the write.
            if (SelectedOptionId != 0 && SelectedOptionId != savedOptionId)
            {

                await SetQuestionStatusAsync(CurrentSet.ExamSetId, QuestionAttemptStatus.Answered);

                var currQn = await _examDbContext.ExamAttemptQuestions.FirstOrDefaultAsync(
                bdg => bdg.ExamAttemptId == CurrentAttemptId
                &&
                bdg.ExamQuestionQuestionId == CurrentQuestion.QuestionId
                );



                // The question's full Marks are awarded when the chosen option's IsCorrect
                // converts to true, otherwise 0.
                var marksObtained = Convert.ToBoolean(questionOptions.IsCorrect) ? CurrentQuestion.Marks : 0;
                currQn.MarksObtained = marksObtained;
                currQn.SelectedOptions = SelectedOptionId;
                currQn.IsActive = 1;
                currQn.EStatus = 1;
                _examDbContext.ExamAttemptQuestions.Update(currQn);
                await _examDbContext.SaveChangesAsync();

            }

            currentIndex = questionIndex;

            // Skip uses the sets ordered by QuestionIndex, so questionIndex is a zero-based
            // position: 2 picks the third set.
            var examSet = await _examDbContext.ExamSets.Where(c => c.ExamId == ExamId && c.UserId == userId)
                    .OrderBy(c => c.QuestionIndex).Skip(questionIndex).FirstOrDefaultAsync();

            CurrentSet = examSet;

            CurrentQuestion = CurrentMcqExam.Questions.FirstOrDefault(q => q.QuestionId == CurrentSet.QuestionId);

            Options = _examDbContext.QuestionOptions.Where(o => o.QuestionId == CurrentQuestion.QuestionId).ToList();

            var attemptQuestions = await _examDbContext.ExamAttemptQuestions.FirstOrDefaultAsync(
            bdg => bdg.ExamAttemptId == CurrentAttemptId
            &&
            bdg.ExamQuestionQuestionId == CurrentQuestion.QuestionId
            );




            if (header is not null)
            {
                await ReloadExamAsync();

            }

            // A stored selection restores the chosen option; with no stored answer, the question
            // is shown as not visited.
            if (attemptQuestions != null && attemptQuestions.SelectedOptions != null)
            {
                if (questionOptions != null)
                {
                    SelectedOptionId = questionOptions.Id;
                    await SetQuestionStatusAsync(CurrentSet.ExamSetId, QuestionAttemptStatus.Answered);
                }
                SelectedOptionId = Convert.ToInt32(attemptQuestions.SelectedOptions);
            }
            else
            {
                SelectedOptionId = 0;
                await SetQuestionStatusAsync(CurrentSet.ExamSetId, QuestionAttemptStatus.NotVisited);
            }
            savedOptionId = SelectedOptionId;

        }

    }

    private Task ApplyQuestionOperationAsync(int questionIndex, string operation) => SubmitAndGo(questionIndex, operation);

}
