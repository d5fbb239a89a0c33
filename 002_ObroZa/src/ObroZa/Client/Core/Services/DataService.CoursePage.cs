using Microsoft.EntityFrameworkCore;
using ObroZa.Shared.Dtos;

namespace ObroZa.Client.Core.Services;

public partial class DataService
{
    /// <summary>
    /// Reads the module and the contents stored under it, in sort order. Contents are matched on
    /// ModuleId alone, so 0 (a course's root) gives the root contents of every stored course.
    /// </summary>
    public async Task<(RioModuleDto? Module, List<RioContentDto> Contents)> GetCourseWithContentsAsync(int moduleId)
    {
        using var context = await AppDbContextFactory.CreateDbContextAsync();

        var module = await context.RioModules.FirstOrDefaultAsync(m => m.Id == moduleId);

        var contents = await context.RioContents
            .Where(c => c.ModuleId == moduleId)
            .OrderBy(c => c.SortOrder)
            .ToListAsync();

        return (module, contents);
    }
}
