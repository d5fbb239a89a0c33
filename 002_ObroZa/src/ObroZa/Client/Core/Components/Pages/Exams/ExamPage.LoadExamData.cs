/*
 * Loads an exam by ExamId from a freshly created database context and fills the page's title,
 * timer, question totals, per-section question counts and navigation-restriction flags. On the
 * user's first visit to the exam, it creates and saves one ExamSet row per question. It then reads
 * back all of the user's ExamSet rows in question order and picks the current question from the
 * rows marked Active.
 */
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Components.Pages.Exams
{
    public partial class ExamPage : AppComponentBase
    {
        private async Task LoadExamData()
        {
            // The context is disposed in the finally block, so the early return for a missing exam
            // also releases it.
            var context = await ExamDbContextFactory.CreateDbContextAsync();

            try
            {
                // Load exam details
                CurrentMcqExam = await context.MCQExam
                    .Include(e => e.Questions)
                    .Include(e => e.ExamSection)
                    .FirstOrDefaultAsync(e => e.Id == ExamId);

                if (CurrentMcqExam == null)
                {
                    return;
                }

                ExamTitle = CurrentMcqExam.ExamName;
                // Time remaining from Attempts takes precedence over the exam's full duration:
                // with 1200 remaining and a 3600 duration the timer gets 1200, and if both are
                // null it gets 0.
                ExamDurationInSeconds = Attempts.DurationRemainedInSeconds ?? CurrentMcqExam.DurationInSeconds ?? 0;

                TotalQuestions = CurrentMcqExam.Questions.Count;

                // Calculate total questions by section
                foreach (var section in CurrentMcqExam.ExamSection)
                {
                    int questionCount = CurrentMcqExam.Questions.Count(q => q.ExamSectionId == section.Id);
                    SectionQuestionCounts.Add(section, questionCount);

                    // HasSections becomes true only when the exam has at least one section.
                    HasSections = true;
                }

                // Initialize ExamSet
                var existingExamSet = await context.ExamSets
                    .FirstOrDefaultAsync(es => es.ExamId == ExamId && es.UserId == userId);

                // ExamSet rows are created only when this user has none for this exam, so a reload
                // keeps the existing rows and their attempt statuses.
                if (existingExamSet == null)
                {
                    // შევქმნათ ახალი ExamSet
                    var questions = await context.Questions
                        .Where(q => q.CourseId == ExamId)
                        .OrderBy(q => q.SortOrder)
                        .ToListAsync();

                    var examSets = new List<ExamSetDto>();
                    var examSetCode = Guid.NewGuid().ToString();

                    int sectionIndex = 0;
                    for (int i = 0; i < questions.Count; i++)
                    {
                        // SectionIndex grows each time the section id changes between neighbouring
                        // questions in SortOrder, so sections A, A, B, A give 0, 0, 1, 2.
                        if (i > 0 && questions[i].ExamSectionId != questions[i - 1].ExamSectionId)
                        {
                            sectionIndex++;
                        }

                        examSets.Add(new ExamSetDto
                        {
                            ExamSetCode = examSetCode,
                            ExamId = ExamId,
                            ExamSectionId = questions[i].ExamSectionId == 0 ? null : questions[i].ExamSectionId,
                            QuestionId = questions[i].QuestionId,
                            SectionIndex = sectionIndex,
                            QuestionIndex = i,
                            AttemptedStatus = QuestionAttemptStatus.NotAttempted,
                            UserId = userId
                        });
                    }

                    await context.ExamSets.AddRangeAsync(examSets);
                    // Saving before the query below lets that query return the rows just added.
                    await context.SaveChangesAsync();
                }

                // შევამოწმოთ სრული გადასვლის ნებართვა
                if (CurrentMcqExam.ENavigation.HasValue && CurrentMcqExam.ENavigation == 2)
                {
                    // Only a value of 2 sets the flag, and nothing here sets it back to false.
                    IsSectionNavigationRestricted = true;
                }

                // შევამოწმოთ კითხვიდან კითხვაზე გადასვლის შეზღუდვის მდგომარეობა
                if (CurrentMcqExam.QuestionNavigation.HasValue && CurrentMcqExam.QuestionNavigation == 2)
                {
                    IsQuestionNavigationRestricted = true;
                }

                // მივიღოთ კითხვებისა და ხელმისაწვდომის კითხვების სიები
                var examSetData = await context.ExamSets
                    .Where(es => es.ExamId == ExamId && es.UserId == userId)
                    .OrderBy(es => es.QuestionIndex)
                    .ToListAsync();

                ExamSets = examSetData;

                // განვსაზღვროთ მიმდინარე კითხვის ინდექსი
                var attemptedSets = ExamSets.FindAll(es => es.AttemptedStatus == QuestionAttemptStatus.Active);
                if (attemptedSets != null && attemptedSets.Count > 0)
                {
                    // The current index is the highest QuestionIndex among Active rows, so Active
                    // rows at 3 and 7 give 7; with no Active rows, currentIndex keeps its earlier
                    // value.
                    currentIndex = attemptedSets.Max(es => es.QuestionIndex);
                }
            }
            finally
            {
                if (context != null)
                    await context.DisposeAsync();
            }
        }
    }
}
