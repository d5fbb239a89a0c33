/*
 * Sets up the client's local SQLite store with Entity Framework Core. It exposes the DTO sets,
 * gives each its key, generated ids and relations in OnModelCreating, and stores DateTimeOffset
 * values through a convention. When no options were supplied from outside, OnConfiguring places
 * the database file under the app-data directory from the injected device coordinator. That
 * coordinator must therefore be injected before EF first configures the context.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using ObroZa.Shared.Dtos.Download;

namespace ObroZa.Client.Core.Data;

public partial class ClientAppDbContext : DbContext
{
    /// <summary>
    /// Read only in OnConfiguring, to find the root folder for the database file.
    /// </summary>
    [AutoInject] private readonly IBitDeviceCoordinator bitDeviceCoordinator = default!;
    public virtual DbSet<EvtaBexDto> EvtaBexs { get; set; } = default!;
    public virtual DbSet<EvtaBexJsonDto> EvtaBexInfos { get; set; } = default!;
    public virtual DbSet<RioModuleDto> RioModules { get; set; } = default!;
    public virtual DbSet<RioContentDto> RioContents { get; set; } = default!;
    public virtual DbSet<Analytics21> RioAnalytics21 { get; set; } = default!;
    public virtual DbSet<ProductRetriveDto> EvtaBexRetrive { get; set; } = default!;
    public virtual DbSet<AnalyticsDetails21> RioAnalyticsDetails21 { get; set; } = default!;

    public virtual DbSet<AnalyticsLog21> RioAnalyticsLog21 { get; set; } = default!;

    public virtual DbSet<AnalyticsLogforweek21> RioAnalyticsLogforweek21 { get; set; } = default!;

    public virtual DbSet<EntityUsageResponse> RioAnalyticsLogfordaterange21 { get; set; } = default!;


    public virtual DbSet<DownloadPackageDto> DownloadPackages { get; set; } = default!;
    public virtual DbSet<ProductKeyValuePair> KeyValuePairs { get; set; } = default!;


    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<EvtaBexDto>()
            .HasKey(e => e.Id);

        modelBuilder.Entity<ProductRetriveDto>()
         .HasKey(e => e.Id);

        modelBuilder.Entity<RioModuleDto>()
           .HasKey(e => e.Id);

        // Rows are keyed by LocalContentId, not by any id that comes with the DTO.
        modelBuilder.Entity<RioContentDto>()
            .HasKey(e => e.LocalContentId);

        // The database fills LocalContentId on insert, so new content rows can be added with it
        // unset.
        modelBuilder.Entity<RioContentDto>()
            .Property(e => e.LocalContentId)
            .ValueGeneratedOnAdd();

        // These analytics ids are generated on insert, so callers can add rows without assigning
        // them.
        modelBuilder.Entity<Analytics21>().Property(e => e._Id).ValueGeneratedOnAdd();
        modelBuilder.Entity<AnalyticsDetails21>().Property(e => e._Id).ValueGeneratedOnAdd();

        modelBuilder.Entity<AnalyticsLog21>().Property(e => e._Id).ValueGeneratedOnAdd();
        modelBuilder.Entity<AnalyticsLogforweek21>().Property(e => e.Id).ValueGeneratedOnAdd();
        modelBuilder.Entity<EntityUsageResponse>().Property(e => e.Id).ValueGeneratedOnAdd();

        modelBuilder.Entity<DownloadPackageDto>()
            .HasKey(e => e.Id);

        // Each package owns its chunks through DownloadPackageId, and deleting a package deletes
        // its chunks with it.
        modelBuilder.Entity<DownloadPackageDto>()
             .HasMany(dp => dp.Chunks)
             .WithOne()
             .HasForeignKey(c => c.DownloadPackageId)
             .OnDelete(DeleteBehavior.Cascade);

        // The composite key means a chunk Id only has to be unique within its package, so packages
        // can reuse the same Id values.
        modelBuilder.Entity<Chunk>()
            .HasKey(c => new { c.Id, c.DownloadPackageId });


        // 004 builds with <Nullable>enable</Nullable>, which would make every non-annotated string
        // (and primitive collection) of these server-fed DTOs NOT NULL. The migration history
        // (EF 8) has them optional and the server may leave them out, so keep them optional.
        foreach (var clrType in new[] { typeof(EvtaBexDto), typeof(ProductRetriveDto), typeof(DownloadPackageDto) })
        {
            // Only properties declared on these types are touched, covering string properties and
            // primitive collections.
            foreach (var property in modelBuilder.Entity(clrType).Metadata.GetDeclaredProperties()
                         .Where(p => p.ClrType == typeof(string) || p.IsPrimitiveCollection))
            {
                property.IsNullable = true;
            }
        }
        // DeviceType may be absent, so the column accepts null.
        modelBuilder.Entity<EvtaBexJsonDto>().Property(e => e.DeviceType).IsRequired(false);

        base.OnModelCreating(modelBuilder);
    }

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        // Stores each value as a single 64-bit number, so SQLite can compare and sort these
        // columns.
        configurationBuilder.Properties<DateTimeOffset>().HaveConversion<DateTimeOffsetToBinaryConverter>();
        configurationBuilder.Properties<DateTimeOffset?>().HaveConversion<DateTimeOffsetToBinaryConverter>();
        base.ConfigureConventions(configurationBuilder);
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Options passed in from outside win; this fallback path runs only when nothing was
        // configured.
        if (!optionsBuilder.IsConfigured)
        {
            var rootDir = bitDeviceCoordinator.GetAppDataDirectory();
            const string appName = "JaneDoe";
            var appFullPath = Path.Combine(rootDir, appName);
            // Creates the folder if it is missing and does nothing if it exists, so SQLite can
            // create the file there.
            Directory.CreateDirectory(appFullPath);
            var dbFilePath = Path.Combine(appFullPath, "ClientAppDb_v1.sqlite3");
            optionsBuilder.UseSqlite($"Data Source={dbFilePath}");

            base.OnConfiguring(optionsBuilder);
        }
    }
}
