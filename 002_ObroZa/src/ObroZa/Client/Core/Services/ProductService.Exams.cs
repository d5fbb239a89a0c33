using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Enums;

namespace ObroZa.Client.Core.Services;

public partial class ProductService
{
    /// <summary>
    /// Reads the stored activations registered on this device key, keeps the unexpired ones and,
    /// for each, its stored exam contents (content type Exam, exam type 1 or 2) of the activation's
    /// user, keyed by activation id (EvtaBexDto.Id) and product title. An activation with no exam
    /// contents maps to an empty list.
    /// </summary>
    public async Task<Dictionary<Tuple<int, string>, List<RioContentDto>>> GetImgRioContentByDeviceKey(string deviceKey)
    {
        if (string.IsNullOrWhiteSpace(deviceKey))
            throw new FormatException("The device key is empty.");

        await using var ctx = await _dbContextFactory.CreateDbContextAsync();

        // IsExpired is computed from the stored dates, so it is read after the rows are loaded.
        var activations = (await ctx.EvtaBexs.AsNoTracking().Where(p => p.DeviceKey == deviceKey).ToListAsync())
            .Where(p => !p.IsExpired)
            .ToList();

        var contents = new Dictionary<Tuple<int, string>, List<RioContentDto>>();
        foreach (var activation in activations)
        {
            var exams = await ctx.RioContents.AsNoTracking()
                .Where(c => c.ProductId == activation.ProductId
                         && (activation.UserId == null || c.LocalUserId == activation.UserId)
                         && c.EContentType == (short)EContentType.Exam
                         && (c.ExamEExamType == 1 || c.ExamEExamType == 2))
                .OrderBy(c => c.SortOrder)
                .ToListAsync();

            contents.TryAdd(Tuple.Create(activation.Id, activation.ProductTitle), exams);
        }

        return contents;
    }
}
