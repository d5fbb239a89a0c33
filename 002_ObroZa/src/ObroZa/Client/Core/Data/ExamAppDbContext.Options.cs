using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Data;

public partial class ExamAppDbContext
{
    /// <summary>
    /// Used by the registered DbContext factory; OnConfiguring still picks the SQLite file.
    /// </summary>
    public ExamAppDbContext(DbContextOptions<ExamAppDbContext> options, IBitDeviceCoordinator bitDeviceCoordinator) : base(options)
    {
        this.bitDeviceCoordinator = bitDeviceCoordinator;
    }
}
