/*
 * On each parameter update, rebuilds two exam lists from the user's activated products and then
 * adjusts theory-exam entries from stored status records. Activated product details from the kiosk
 * mode service are mapped to DTOs. Each product's exam contents are read from the local database
 * and grouped by test series and exam description. Each group goes either to the regular exam list
 * or to the theory exam list, based on its category. Status rows from the server database then
 * decide, per theory exam, whether a response is fetched or the entry is reset, and each change is
 * saved right away.
 */
#pragma warning disable MA0048

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Helpers;
using ObroZa.Shared.Dtos.DrateTo;
using ObroZa.Shared.Enums;
using static ObroZa.Client.Core.Components.SubscriberTemplates.DrateToContentTemplate;

namespace ObroZa.Client.Core.Components.Pages.Exams;

[Authorize]
[Route("/exams/{isTheoryExam:bool}")]
public partial class ExamsPage : AppComponentBase
{
    public override async Task SetParametersAsync(ParameterView parameters)
    {
        // The base call assigns the incoming parameters first, so the refresh below runs with them
        // set; it runs again on every parameter update.
        await base.SetParametersAsync(parameters);

        await ExamsOnRefresh();
    }

    static List<Shared.Dtos.DrateTo.Exam> _exams = [];
    static List<TheoryExam> _theoryExams = [];
    public async Task ExamsOnRefresh()
    {
        // Both lists are emptied before refilling, so repeated refreshes don't pile up entries.
        _exams.Clear();
        _theoryExams.Clear();

        var deviceKey = await _authenticationStateService.GetDeviceKey();
        var activatedProductsDetails =await _kioskModeService.GetActivatedProductsDetails();
        // A null ProductId becomes 0, so such a product is looked up with ProductId 0 below.
        var allActivatedProducts = activatedProductsDetails.Select(e => new EvtaBexDto
        {
            ActivationId = e.Activation.Id,
            Price = e.Product.Price,
            Description = e.Product.Description,
            Id = e.ProductId??0,
            Code = e.Product.Code,
            PermissionExpiryDate = e.Activation.PermissionExpiryDate,
            ProductType = e.Product.ProductType,
            ReceiptNumber = e.Activation.ReceiptNumber,
            Title = e.Product.Title,
        }).ToList();

        await using var dbContext = await _IdbContextFactory.CreateDbContextAsync();

        foreach (var p in allActivatedProducts)
        {
           // Only rows with an ExamId are read; the list is materialized before grouping, so
           // grouping runs in memory. Key Item2 is the exam description copied into every entry.
           var contentsDict = (await dbContext.RioContents.Where(c => c.ProductId == p.Id && c.ExamId != null).ToListAsync())
                .GroupBy(c => new { c.TestSeriesId, c.ExamDescription })
                .ToDictionary(g => Tuple.Create(g.Key.TestSeriesId, g.Key.ExamDescription), g => g.AsEnumerable().ToList());

            foreach (var item in contentsDict)
            {
                var (key, examGroup) = item;
                // A GroupBy group always has at least one row, so the first row's category decides
                // the list for the whole group.
                var testSeriesExam = examGroup.FirstOrDefault();
                var ExamCategory = testSeriesExam?.TestSeriesCategory;

                // The category string is compared with the enum name; any other value, null
                // included, sends the group to the theory list.
                if (ExamCategory == TestSeriesCategory.Exam.ToString())
                {
                    examGroup.ForEach(exam => _exams.Add(new Shared.Dtos.DrateTo.Exam
                    {
                        Id = exam.ExamId,
                        ActivationId = p.ActivationId,
                        ContentId = exam.Id,
                        Name = exam.ExamName,
                        Code = exam.ExamCode,
                        ExamS3FilePath = exam.ExamS3FilePath,
                        TotalMarks = exam.ExamMaxMarks,
                        Duration = Utility.FormatTime(exam.ExamDurationInSeconds),
                        Description = key.Item2,
                        UserId = userId
                    }));
                }
                else
                {
                    examGroup.ForEach(tExam => _theoryExams.Add(new TheoryExam
                    {
                        Id = tExam.ExamId,
                        ActivationId = p.ActivationId,
                        ContentId = tExam.Id,
                        Name = tExam.ExamName,
                        Code = tExam.ExamCode,
                        ExamS3FilePath = tExam.ExamS3FilePath,
                        TotalMarks = tExam.ExamMaxMarks,
                        Duration = Utility.FormatTime(tExam.ExamDurationInSeconds),
                        Description = key.Item2,
                        UserId = userId,
                        QuestionPaper = tExam.ExamQuestionPaperFile,
                        ModelAnswerPaper = tExam.ExamModelAnswerFile,
                        EndDate = tExam.EndDate
                    }));
                }

            }

        }

        await using var serverDbContext = await _SdbContextFactory.CreateDbContextAsync();

        // All rows are loaded, then only the current user's rows whose ExamId matches a theory
        // exam Id are kept.
        var examStatusList = (await serverDbContext.DrateTos.ToListAsync())
            .Where(ea => ea.UserId == userId && _theoryExams.Any(te => te.Id == ea.ExamId)).ToList();

        foreach (var ea in examStatusList)
        {
            // The entry is matched on ContentId and UserId, not ExamId, so te can be null even
            // though the row passed the filter above.
            var te = _theoryExams.FirstOrDefault(te => te.ContentId == ea.ContentId && te.UserId == ea.UserId);

            // For status values 3, 5 or 7, the stored response is fetched by record Id using the
            // current token.
            if (ea.EStatus == 3 || ea.EStatus == 5 || ea.EStatus == 7)
            {
                var res = await productService.GetTheoryExamResponse<TheoryExamResponse>(ea.Id, _token);

                if (res != null)
                {
                    if (res.Entity != null && te != null)
                    {
                        var teRes = res.Entity;

                        te.RejectionReason = teRes.Comment?.ToString();

                        // The numeric status from the response is cast to EStatus and stored by
                        // name.
                        te.Status = ((EStatus)teRes.EStatus.Value).ToString();

                        // Status 8 shows the view and report buttons and hides upload and delete.
                        if (teRes.EStatus == 8)
                        {
                            te.ViewButtonVisibility = true;
                            te.UploadButtonVisibility = false; 
                            te.DeleteButtonVisibility = false;
                            te.ReortButtonVisibility = true;
                        }
                        // Each change is saved on its own inside the loop rather than once at the
                        // end.
                        serverDbContext.Update(te);
                        await serverDbContext.SaveChangesAsync();
                    }
                }
            }
            else if (ea.EStatus == 6 && te != null)
            {
                // Status 6 resets the entry to an enrollable state: results and file paths are
                // cleared, and only the upload button stays visible.
                te.ButtonName = "Enroll";
                te.DeleteButtonVisibility = false;
                te.ReortButtonVisibility = false;
                te.UploadButtonVisibility = true;
                te.RejectionReason = "";
                te.CheckedAnswerPaper = "";
                te.ViewButtonVisibility = false;
                te.FilePath = "";

                serverDbContext.Update(te);
                await serverDbContext.SaveChangesAsync();
            }
        }

    }
}
