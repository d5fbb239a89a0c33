using Microsoft.EntityFrameworkCore;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Data;

public partial class ClientAppDbContext
{
    /// <summary>
    /// Used by the registered DbContext factory; OnConfiguring still picks the SQLite file.
    /// </summary>
    public ClientAppDbContext(DbContextOptions<ClientAppDbContext> options, IBitDeviceCoordinator bitDeviceCoordinator) : base(options)
    {
        this.bitDeviceCoordinator = bitDeviceCoordinator;
    }
}
