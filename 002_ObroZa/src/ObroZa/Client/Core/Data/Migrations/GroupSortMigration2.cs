/*
 * Adds a required integer GroupId column to the EvtaBexs table of the client's SQLite store, and
 * drops it again on rollback. EF Core runs Up when the database moves forward past this migration
 * and Down when it is rolled back below it. It keeps BuildTargetModel as the model snapshot for
 * this point. That snapshot describes the mapped entities, their columns, keys and table names,
 * plus the one relationship declared here, in which Chunk rows belong to a DownloadPackages row
 * and are removed with it. Up and Down touch no table other than EvtaBexs, so the other entity
 * blocks only record the shape those tables already had.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ObroZa.Client.Core.Data;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Download;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to ClientAppDbContext, so only that context
    /// applies it. EF Core sorts migrations by the id in the Migration attribute and writes that id
    /// to the __EFMigrationsHistory table once Up succeeds. If the id changed, a database that
    /// already ran this step would see it as pending again and try to add GroupId a second time,
    /// which fails because the column already exists.
    /// </summary>
    [DbContext(typeof(ClientAppDbContext))]
    [Migration("20240814073921_GroupSortMigration2")]
    public class GroupSortMigration2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows in EvtaBexs have no group yet. Because the column is NOT NULL,
            // SQLite needs a default to add it, so every row already stored gets GroupId 0 until
            // the app writes a real value. Code that groups or sorts on GroupId will therefore see
            // 0 for products synced before this migration, and 0 has to be treated as "no group"
            // or "unsorted".
            migrationBuilder.AddColumn<int>(
                name: "GroupId",
                table: "EvtaBexs",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back removes the column along with every stored group number, and those
            // values cannot be recovered. SQLite cannot always drop a column in place, so EF Core
            // may rebuild EvtaBexs by copying it into a new table. Take that into account for
            // large tables or open connections.
            migrationBuilder.DropColumn(
                name: "GroupId",
                table: "EvtaBexs");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // BuildTargetModel records the full model as it stands after this migration. EF Core
            // compares the next migration against this record, not against the live database, so
            // hand edits here produce wrong diffs later. The EvtaBexs block must keep GroupId
            // as a non-nullable INTEGER to match Up.
            modelBuilder.HasAnnotation("ProductVersion", "8.0.7");

            // Entities are named by their full type-name string rather than by typeof, so the
            // snapshot does not depend on the DTO classes keeping their current shape. When EF
            // Core diffs the next migration, it matches these strings against the live model.
            // Renaming or moving a DTO class therefore shows up as one table dropped and another
            // created, not as a rename.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
                {
                    // _Id is the primary key and SQLite fills it on insert. If a new Analytics21
                    // is added with _Id left at 0, EF Core treats 0 as unset, leaves the column
                    // out of the INSERT and reads the assigned value back. A nonzero _Id on a new
                    // entity is sent as it is and fails if that key is already stored.
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // ActivationId, ContentId, ProductId, TenantId and UserId are plain integer
                    // columns with no foreign key and no index. Nothing in the database checks
                    // that they point at an existing row, and a lookup by any of them reads the
                    // whole table.
                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("AdditionalOpens")
                        .HasColumnType("INTEGER");

                    // AdditionalWatchTime is a float stored as REAL, while ConsumedWatchTime is a
                    // long stored as INTEGER. Adding the two in C# converts the long to float,
                    // which keeps about seven significant digits. For example, 123456789 becomes
                    // 123456792, so large totals lose their last digits.
                    b.Property<float>("AdditionalWatchTime")
                        .HasColumnType("REAL");

                    b.Property<long>("ConsumedOpens")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ConsumedWatchTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentId")
                        .HasColumnType("INTEGER");

                    // Id sits beside the _Id key as an ordinary non-nullable column with no unique
                    // index, so several rows can carry the same Id. Only _Id tells rows apart.
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<long>("LastPlayedAt")
                        .HasColumnType("INTEGER");

                    // LastSyncDate and LastPlayedAt are 64-bit integers rather than DateTime
                    // values, so SQLite compares and sorts them as numbers. The time unit is
                    // whatever the writing code uses, and it has to be the same across rows for
                    // those comparisons to hold.
                    b.Property<long>("LastSyncDate")
                        .HasColumnType("INTEGER");

                    // LastSyncId is a non-nullable Guid written as TEXT. A SQL filter on it is
                    // therefore a string comparison, and every row must carry some value because
                    // the column is NOT NULL.
                    b.Property<Guid>("LastSyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    // SQLite has no schemas, so the schema argument is null and the table is
                    // created under the bare name RioAnalytics21. The same pattern repeats in
                    // every ToTable call below.
                    b.ToTable("RioAnalytics21", (string)null);
                });

            // AnalyticsDetails21 uses the same layout as Analytics21, with a generated _Id key and
            // loose integer references. Its start, end, opens and watch-seconds values each sit in
            // their own column.
            modelBuilder.Entity("ObroZa.Shared.Dtos.AnalyticsDetails21", b =>
                {
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentId")
                        .HasColumnType("INTEGER");

                    // EndDateTimeDetails, StartDateTimeDetails and WatchTimeInSecondsDetails are
                    // stored independently, and no check constraint ties them together. A row
                    // whose watch seconds differ from end minus start is accepted exactly as
                    // written.
                    b.Property<long>("EndDateTimeDetails")
                        .HasColumnType("INTEGER");

                    b.Property<long>("OpensDetails")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("StartDateTimeDetails")
                        .HasColumnType("INTEGER");

                    // SyncId is required here and in RioAnalyticsLog21, while Analytics21 keeps
                    // LastSyncId instead. The three analytics tables share no key or foreign key,
                    // so matching their rows depends entirely on these plain columns.
                    b.Property<Guid>("SyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("WatchTimeInSecondsDetails")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalyticsDetails21", (string)null);
                });

            // AnalyticsLog21 is the only analytics entity with required strings: DeviceIdeom,
            // DeviceName, DeviceType and PublicIpAddress are NOT NULL. If any of them is null when
            // a log entity is saved, SaveChanges throws a DbUpdateException and its transaction
            // writes nothing from that batch.
            modelBuilder.Entity("ObroZa.Shared.Dtos.AnalyticsLog21", b =>
                {
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentKey")
                        .HasColumnType("INTEGER");

                    // DeviceId is a nullable Guid, unlike SyncId below. A log row can be saved
                    // without a device id, but it always needs a sync id.
                    b.Property<Guid?>("DeviceId")
                        .HasColumnType("TEXT");

                    b.Property<string>("DeviceIdeom")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("DeviceName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("DeviceType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("EndedAt")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PublicIpAddress")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("StartedAt")
                        .HasColumnType("INTEGER");

                    // Sync is a bool kept in an INTEGER column as 0 or 1. SyncDate is a separate
                    // 64-bit value, and the database does not set or clear it when Sync changes.
                    b.Property<bool>("Sync")
                        .HasColumnType("INTEGER");

                    b.Property<long>("SyncDate")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("SyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    // WatchDurationInSeconds is stored rather than computed from StartedAt and
                    // EndedAt. Changing either timestamp leaves the duration as it was unless code
                    // rewrites it too.
                    b.Property<long>("WatchDurationInSeconds")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalyticsLog21", (string)null);
                });

            // Chunk uses a string key with no value generation, so each chunk must get a unique Id
            // before it is added. Tracking two chunks with the same Id in one context throws at
            // once, and an Id that is already stored makes SaveChanges fail.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("CanWrite")
                        .HasColumnType("INTEGER");

                    // DownloadPackageId is the foreign key declared at the end of the model.
                    // Because it is nullable, a chunk can exist with no package, but a value that
                    // is set is expected to name an existing DownloadPackages row.
                    b.Property<int?>("DownloadPackageId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("EmptyLength")
                        .HasColumnType("INTEGER");

                    // Start, End, Position, Length and EmptyLength are nullable 32-bit ints, so
                    // each holds at most 2,147,483,647. A byte offset past that, such as
                    // 3,000,000,000 in a file larger than 2 GiB, does not fit in these columns.
                    b.Property<int?>("End")
                        .HasColumnType("INTEGER");

                    // FailoverCount and MaxTryAgainOnFailover are both persisted, so the retry
                    // state of a chunk is still there after the app restarts. Nothing in the
                    // schema keeps FailoverCount at or below the maximum.
                    b.Property<int?>("FailoverCount")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Length")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MaxTryAgainOnFailover")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Start")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Timeout")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // EF Core adds this index for the foreign key. It keeps loading one package's
                    // chunks, and the cascade delete, from reading the whole Chunk table.
                    b.HasIndex("DownloadPackageId");

                    b.ToTable("Chunk", (string)null);
                });

            // The key is declared as a nullable int, but a primary key column is NOT NULL. EF Core
            // treats a null Id on a new package as unset and lets SQLite assign the value on
            // insert.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Property<int?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FileName")
                        .HasColumnType("TEXT");

                    // InMemoryStream, IsSupportDownloadInRange, IsSaving and IsSaveComplete are
                    // nullable bools, so each can be true, false or null. Code that tests them has
                    // to decide how null is handled.
                    b.Property<bool?>("InMemoryStream")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaveComplete")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaving")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSupportDownloadInRange")
                        .HasColumnType("INTEGER");

                    // ReceivedBytesSize and TotalFileSize are nullable 32-bit ints and top out at
                    // 2,147,483,647 bytes, like the chunk offsets. A progress ratio built from
                    // them needs both values non-null and TotalFileSize nonzero first, because
                    // integer division by zero throws.
                    b.Property<int?>("ReceivedBytesSize")
                        .HasColumnType("INTEGER");

                    // SaveProgress, IsSaving, IsSaveComplete and Status are separate columns. The
                    // database has no rule that a finished save must also show full progress, so
                    // code that changes one must keep the others in step.
                    b.Property<double?>("SaveProgress")
                        .HasColumnType("REAL");

                    b.Property<int?>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TotalFileSize")
                        .HasColumnType("INTEGER");

                    // Urls is a single TEXT column, so however many addresses a package has, they
                    // reach the database as one string value.
                    b.Property<string>("Urls")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DownloadPackages", (string)null);
                });

            // KeyValuePairs has a generated Id key and no unique index on Key, so the table can
            // hold several rows with the same Key. Reading code that expects one value per key has
            // to choose among them.
            modelBuilder.Entity("ObroZa.Shared.Dtos.ProductKeyValuePair", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Key")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Value")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("KeyValuePairs", (string)null);
                });

            // EvtaBexRetrive has a generated Id, unlike EvtaBexs whose Id comes from the
            // caller. The two tables are not linked by any foreign key here, so keeping them
            // consistent is up to the code that writes them.
            modelBuilder.Entity("ObroZa.Shared.Dtos.ProductRetriveDto", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AppName")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("EncZoomMeetingID")
                        .HasColumnType("TEXT");

                    b.Property<string>("EncZoomMeetingPassword")
                        .HasColumnType("TEXT");

                    b.Property<string>("EntityId")
                        .HasColumnType("TEXT");

                    // LiveServerType is a nullable short and the only non-string column in this
                    // entity apart from the key. It can be left null rather than set to a number.
                    b.Property<short?>("LiveServerType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SecureServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncAccessKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncBucketName")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncEndpointUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodAppName")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("EvtaBexRetrive", (string)null);
                });

            // RioContentDto is keyed on LocalContentId, which SQLite assigns. The Id column
            // further down is a separate nullable int with no unique index, so two rows can both
            // hold Id 42 with different LocalUserId values, and an update filtered on Id alone can
            // change both.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioContentDto", b =>
                {
                    b.Property<int>("LocalContentId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AmsVodUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("AppNameVod")
                        .HasColumnType("TEXT");

                    // ConsumeWatchTimeInTime and ProductWatchTimeInTime are TEXT columns kept
                    // beside numeric watch-time columns. SQLite sorts and compares them as
                    // strings, so a value starting with 10 sorts before one starting with 9.
                    b.Property<string>("ConsumeWatchTimeInTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContentIcon")
                        .HasColumnType("TEXT");

                    b.Property<int>("ContentKey")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentModule")
                        .HasColumnType("INTEGER");

                    // ContentPlayedDate can be null, but LastPlayedContent and ExamPlayedDate
                    // cannot. Those two hold a number in every row, and that number is 0 when the
                    // entity left them unset.
                    b.Property<long?>("ContentPlayedDate")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ContentUrl")
                        .HasColumnType("TEXT");

                    b.Property<double>("CoursePercentage")
                        .HasColumnType("REAL");

                    // The button and visibility flags are persisted bools, so a reloaded row shows
                    // whatever state was last saved until code works them out again.
                    b.Property<bool>("DeleteButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    // CoursePercentage, DownloadBarPercentage and DownloadPercentage are doubles,
                    // DownloadProgress is an int and DownloadPercent is text, each in its own
                    // column. The database derives none of them from another, so code that updates
                    // one must also write any of the others it depends on.
                    b.Property<double>("DownloadBarPercentage")
                        .HasColumnType("REAL");

                    b.Property<bool>("DownloadButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DownloadFilePath")
                        .HasColumnType("TEXT");

                    b.Property<string>("DownloadPercent")
                        .HasColumnType("TEXT");

                    b.Property<double>("DownloadPercentage")
                        .HasColumnType("REAL");

                    b.Property<int>("DownloadProgress")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DownloadStatus")
                        .HasColumnType("TEXT");

                    b.Property<string>("DraftContentUrl")
                        .HasColumnType("TEXT");

                    // The Draft* columns repeat the URL, fallback, checksum, size, length and
                    // MIME-type columns under a second set of names. The two sets are independent:
                    // writing one leaves the other unchanged.
                    b.Property<long>("DraftDurationInSeconds")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DraftFallbackUrl1")
                        .HasColumnType("TEXT");

                    b.Property<string>("DraftFallbackUrl2")
                        .HasColumnType("TEXT");

                    b.Property<string>("DraftFallbackUrl3")
                        .HasColumnType("TEXT");

                    b.Property<string>("DraftFileCheckSum")
                        .HasColumnType("TEXT");

                    b.Property<long>("DraftFileSize")
                        .HasColumnType("INTEGER");

                    // DraftLength and Length are 32-bit, while the Size and FileSize columns are
                    // 64-bit. Moving a size value into a length column needs it to stay below
                    // 2,147,483,648, because an unchecked cast wraps larger values to negative
                    // numbers.
                    b.Property<int>("DraftLength")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DraftMimeType")
                        .HasColumnType("TEXT");

                    b.Property<long>("DraftSize")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DraftStreamingUrl")
                        .HasColumnType("TEXT");

                    b.Property<long>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // EContentType and Revision are shorts, so they hold values from -32,768 to
                    // 32,767. An int outside that range cast unchecked to short wraps; for
                    // example, 40,000 becomes -25,536.
                    b.Property<short>("EContentType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("EncIV")
                        .HasColumnType("TEXT");

                    b.Property<long>("EndDate")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExamAttemptCount")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExamCode")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ExamContent")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExamDurationInSeconds")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExamEExamType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExamId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExamInstruction")
                        .HasColumnType("TEXT");

                    // ExamIsActive is an int, not a bool like ExamContent or IsExamCompleted. Any
                    // integer is accepted, and a filter has to compare against the exact number
                    // the writing code uses.
                    b.Property<int>("ExamIsActive")
                        .HasColumnType("INTEGER");

                    b.Property<double>("ExamMaxMarks")
                        .HasColumnType("REAL");

                    b.Property<string>("ExamModelAnswerFile")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExamName")
                        .HasColumnType("TEXT");

                    // ExamNegativeMarks is a float while ExamMaxMarks is a double. Arithmetic that
                    // combines them widens the float, so a stored 0.1f takes part as
                    // 0.100000001490116.
                    b.Property<float>("ExamNegativeMarks")
                        .HasColumnType("REAL");

                    b.Property<long>("ExamPlayedDate")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExamQuestionPaperFile")
                        .HasColumnType("TEXT");

                    b.Property<int>("ExamResultType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExamS3FilePath")
                        .HasColumnType("TEXT");

                    b.Property<int>("ExamS3Version")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Examattempted")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Extension")
                        .HasColumnType("TEXT");

                    b.Property<string>("FallbackUrl1")
                        .HasColumnType("TEXT");

                    b.Property<string>("FallbackUrl2")
                        .HasColumnType("TEXT");

                    b.Property<string>("FallbackUrl3")
                        .HasColumnType("TEXT");

                    b.Property<string>("FileCheckSum")
                        .HasColumnType("TEXT");

                    b.Property<string>("FileKeyUrl")
                        .HasColumnType("TEXT");

                    b.Property<long?>("FileSize")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsComplementary")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsContentUrl")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDownloadComplete")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDownloadedfile")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsExamCompleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsFileDownloadStarted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsPaused")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Isdeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("LastPlayedContent")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Length")
                        .HasColumnType("INTEGER");

                    // LocalUserId is a non-nullable int and the only user column in this table. No
                    // index covers it, so a per-user query reads all of RioContents.
                    b.Property<int>("LocalUserId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LongDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("MimeType")
                        .HasColumnType("TEXT");

                    // ModuleId, ParentId and ProductId are plain integers with no foreign key to
                    // RioModules or EvtaBexs. Deleting a module or product leaves its content
                    // rows in place, and those rows must be removed in code.
                    b.Property<int>("ModuleId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ModuleName")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // NotNull is a required TEXT column, so every content entity must carry a
                    // non-null string there or SaveChanges throws.
                    b.Property<string>("NotNull")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PauseButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    // ProductEOpens and ProductEWatchTime are doubles here but ints in RioModules
                    // and shorts in EvtaBexs. Copying between these tables narrows the value,
                    // and fractions are lost on the way to int or short.
                    b.Property<double>("ProductEOpens")
                        .HasColumnType("REAL");

                    b.Property<int>("ProductEValidity")
                        .HasColumnType("INTEGER");

                    b.Property<double>("ProductEWatchTime")
                        .HasColumnType("REAL");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductName")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductOpens")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductTotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<float>("ProductWatchTime")
                        .HasColumnType("REAL");

                    b.Property<string>("ProductWatchTimeInTime")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ProgressVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Released")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ReleasedDate")
                        .HasColumnType("INTEGER");

                    b.Property<short>("Revision")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SecureServerUrl")
                        .HasColumnType("TEXT");

                    b.Property<bool>("SerialKeyAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SerialKeyAnalyticsRequired")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ShortDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedDraftStreamingUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedStreamingUrl")
                        .HasColumnType("TEXT");

                    b.Property<long>("Size")
                        .HasColumnType("INTEGER");

                    // SortOrder is a non-nullable int here but nullable in EvtaBexs. Content rows
                    // always have a number to order by, and that number is 0 when left unset.
                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<long>("StartDate")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("StopButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("StreamingUrl2")
                        .HasColumnType("TEXT");

                    b.Property<bool>("SupportsStandard")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SupportsWidescreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Title")
                        .HasColumnType("TEXT");

                    b.Property<bool>("VideoLengthVisiblity")
                        .HasColumnType("INTEGER");

                    // downloadedFilePath is required while DownloadFilePath above is nullable.
                    // They are two separate columns, and the database does not copy one into the
                    // other.
                    b.Property<string>("downloadedFilePath")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("LocalContentId");

                    b.ToTable("RioContents", (string)null);
                });

            // RioModuleDto has an Id key with no value generation, so each module keeps the number
            // it is given and a second insert with the same Id fails. Each row also holds its
            // parent's fields and a full copy of its product's fields. One product's data
            // therefore repeats across all its modules and has to be updated in every one of those
            // rows to stay consistent.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthorHandle")
                        .HasColumnType("TEXT");

                    // DurationInSeconds is a 32-bit int here, but a long in RioContents and a
                    // nullable long TotalDuration in EvtaBexs. Copying a duration into a module
                    // narrows it, and an unchecked cast wraps anything above 2,147,483,647.
                    b.Property<int>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // InsertDate and the other DateTime columns of this entity are stored as TEXT,
                    // while the content and analytics tables keep times as 64-bit integers.
                    // Comparing or joining times across those tables needs a conversion in code.
                    b.Property<DateTime>("InsertDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("InsertUserId")
                        .HasColumnType("INTEGER");

                    // IsActive and ProductIsActive are ints, not bools, so any integer is accepted
                    // and a filter must match the number the writer uses.
                    b.Property<int>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParentAuthorHandle")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentDurationInSeconds")
                        .HasColumnType("INTEGER");

                    // ParentId is non-nullable, so a module without a parent still holds a number
                    // here, 0 when left unset. The other Parent* columns around it can hold null.
                    b.Property<int>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ParentInsertDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentInsertUserId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentIsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ParentName")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentProductId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentTenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ParentTitle")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ProductAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductCode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductContactDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductContactEmail")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductContactMobile")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductContactName")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductCreditRequired")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductEOpens")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductEValidity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductEWatchTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ProductHasTranscript")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductImageUrl")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ProductInsertDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductInsertUserId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductIsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductName")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductOpens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductShortDescription")
                        .HasColumnType("TEXT");

                    // ProductSize is a 32-bit int here, while Size in EvtaBexs is a nullable
                    // 64-bit long. A value copied across has to stay below 2,147,483,648 to fit.
                    b.Property<int>("ProductSize")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductSortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductTenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductTitle")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductTotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductTotalDuration")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("ProductUpdateDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductUpdateFrequencyInDays")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductUpdateUserId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductUserId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductValidityInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float>("ProductWatchTime")
                        .HasColumnType("REAL");

                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Title")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("RioModules", (string)null);
                });

            // EvtaBexs uses a caller-assigned Id with no value generation, so each product
            // keeps the Id it is given and inserting a duplicate Id fails. This block is where the
            // new GroupId column is recorded.
            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ActivationLogId")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("AllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AlternateLiveServerEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("AlternateLiveServerEncHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("AlternateLiveServerEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("AlternateLiveServerEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("AppName")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("AutoApprove")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Channel")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChatSettingsApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsHashSecretKey")
                        .HasColumnType("TEXT");

                    // Chat and conference settings keep their server type, token types and tenant
                    // id as nullable columns, so settings that were never filled in read back as
                    // null rather than 0.
                    b.Property<short?>("ChatSettingsPlayTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("ChatSettingsPublishTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChatSettingsRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsRtmpUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ChatSettingsServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<short?>("ChatSettingsServerType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ChatSettingsTenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ChatStyle")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ConfSettingsApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<short?>("ConfSettingsPlayTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("ConfSettingsPublishTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ConfSettingsRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsRtmpUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConfSettingsServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<short?>("ConfSettingsServerType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ConfSettingsTenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ConfStyle")
                        .HasColumnType("INTEGER");

                    // ConsumeTime and TotalTime are non-nullable doubles, while WatchTime further
                    // down is a nullable float. When left unset, the first two store 0 and
                    // WatchTime stores null.
                    b.Property<double>("ConsumeTime")
                        .HasColumnType("REAL");

                    b.Property<string>("ContactDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactEmail")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactMobile")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactName")
                        .HasColumnType("TEXT");

                    b.Property<int?>("CreditRequired")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DeviceKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("DeviceType")
                        .HasColumnType("TEXT");

                    // EOpens, EValidity and EWatchTime are nullable shorts, so they hold -32,768
                    // to 32,767. An unchecked cast of an int such as 40,000 gives -25,536, and
                    // SQLite stores that value without complaint.
                    b.Property<short?>("EOpens")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EValidity")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EWatchTime")
                        .HasColumnType("INTEGER");

                    // This model gives GroupId no index and no foreign key. Grouping or sorting
                    // EvtaBexs by it reads every row, and any integer is accepted.
                    b.Property<int>("GroupId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasTranscript")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImageUrl")
                        .HasColumnType("TEXT");

                    // IsDash, IsHls and IsWebRtc are independent non-nullable bools. The schema
                    // allows several of them, or none, to be true for one product, so code that
                    // picks one must set its own order of preference.
                    b.Property<bool>("IsDash")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsHls")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsWebRtc")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LongDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<int?>("Opens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAmsServerUrl")
                        .HasColumnType("TEXT");

                    // ProductBatchStartDate, ProductBatchEndDate, ProductStartTime and
                    // ProductEndTime are TEXT, while ValidFrom and ValidTo are integers. SQL
                    // comparisons on the text columns are string comparisons, which follow date
                    // order only when every value uses the same fixed-width format.
                    b.Property<string>("ProductBatchEndDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductBatchStartDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProductCode")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ProductConfStyle")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductEndTime")
                        .HasColumnType("TEXT");

                    // ProductId is nullable and separate from the Id key, so two rows can hold the
                    // same ProductId and a row can hold none.
                    b.Property<int?>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductImageUrl")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("ProductIsLiveClassIncluded")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("ProductMeetingType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductModuleS3FilePath")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductS3FilePath")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProductS3Version")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductShortDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductStartTime")
                        .HasColumnType("TEXT");

                    // ProductSubscribed and ProductUpdated are non-nullable bools, so an entity
                    // that leaves them unset stores false as 0.
                    b.Property<bool>("ProductSubscribed")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductSupportInfo")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductTitle")
                        .HasColumnType("TEXT");

                    b.Property<bool>("ProductUpdated")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PublicIpAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("SecretKeyJWTFilterRestApi")
                        .HasColumnType("TEXT");

                    b.Property<string>("SecureRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("SecureServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("SecureServerUrl")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SerialKeyAccessStatus")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("SerialKeyAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeyAllowedDevices")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("SerialKeyAnalyticsRequired")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyConfStyle")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyEDeviceLockingType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyEStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyEWatchTimeType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyId")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("SerialKeyIsLiveClassIncluded")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("SerialKeyIsPublisher")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeyItems")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SerialKeyOpens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeySerial")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SerialKeySwitchCount")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeySwitichingDevice")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeySysInfo")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SerialKeyTotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyUpdateFrequencyInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float?>("SerialKeyWatchTime")
                        .HasColumnType("REAL");

                    // SerialKeyWaterMarkRequired is a non-nullable bool, while
                    // SerialKeyWaterMarkText is a nullable int. A row can therefore require a
                    // watermark and still hold null in that second column.
                    b.Property<bool>("SerialKeyWaterMarkRequired")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyWaterMarkText")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SerialKeyWithinDeviceCount")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SignedUrlVODEncAccessKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncBucketName")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncEndpointUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("SignedUrlVODEncSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<long?>("Size")
                        .HasColumnType("INTEGER");

                    // SortOrder is nullable here, and SQLite places NULL before every number in an
                    // ascending ORDER BY. Products with no sort order come first unless the query
                    // handles null on its own terms.
                    b.Property<int?>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TenantName")
                        .HasColumnType("TEXT");

                    b.Property<int?>("TotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("TotalDuration")
                        .HasColumnType("INTEGER");

                    b.Property<double>("TotalTime")
                        .HasColumnType("REAL");

                    b.Property<int?>("UpdateFrequencyInDays")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UrlSlug")
                        .HasColumnType("TEXT");

                    b.Property<int?>("UserId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UserMobilePhoneNumber")
                        .HasColumnType("TEXT");

                    // A range check such as ValidFrom <= now <= ValidTo has to handle null in
                    // either bound. In SQL, a comparison with NULL is neither true nor false, so a
                    // WHERE clause drops that row.
                    b.Property<long?>("ValidFrom")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("ValidTo")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ValidityInDays")
                        .HasColumnType("INTEGER");

                    b.Property<string>("VodAppName")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSecretKeyJWTFilterRestApi")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSecureRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSecureServerUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncApiSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncHashSecretKey")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsEncServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsHashSecretKey")
                        .HasColumnType("TEXT");

                    // VodSettingsPlayTokenType, VodSettingsPublishTokenType, VodSettingsServerType
                    // and VodSettingsTenantId are non-nullable, unlike their chat and conference
                    // counterparts. A product saved without VOD values stores 0 in all four.
                    b.Property<short>("VodSettingsPlayTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<short>("VodSettingsPublishTokenType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("VodSettingsRestUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsRtmpUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("VodSettingsServerAddress")
                        .HasColumnType("TEXT");

                    b.Property<short>("VodSettingsServerType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("VodSettingsTenantId")
                        .HasColumnType("INTEGER");

                    // WatchTime is a nullable float, while ConsumeTime and TotalTime are doubles.
                    // Arithmetic that mixes them needs a null check on WatchTime, and it widens
                    // the float to double.
                    b.Property<float?>("WatchTime")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    // The table name here has to stay EvtaBexs, the name Up and Down use when they
                    // add and drop GroupId.
                    b.ToTable("EvtaBexs", (string)null);
                });

            // EvtaBexInfos has a generated Id, and ProductId is a separate nullable column, so
            // several info rows can refer to the same product and an info row can refer to none.
            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllowSecondScreen")
                        .HasColumnType("INTEGER");

                    // Most string columns in this entity are required, while none in EvtaBexs are.
                    // Copying a product into EvtaBexInfos needs a non-null value for each required
                    // string, or SaveChanges throws.
                    b.Property<string>("AllowedDevices")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("AutoApprove")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Channel")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ContactDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactEmail")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactMobile")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ContactName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("CreditRequired")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DeviceKey")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // DeviceType is the only string in this entity without IsRequired, so it alone
                    // can be null.
                    b.Property<string>("DeviceType")
                        .HasColumnType("TEXT");

                    // EOpens, EValidity and EWatchTime are non-nullable shorts here but nullable
                    // in EvtaBexs. A null from that table has to be turned into a number by code,
                    // for example with ?? 0, before it can be saved here.
                    b.Property<short>("EOpens")
                        .HasColumnType("INTEGER");

                    b.Property<short>("EValidity")
                        .HasColumnType("INTEGER");

                    b.Property<short>("EWatchTime")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasTranscript")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImageUrl")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("LongDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Opens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAmsServerUrl")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductCode")
                        .HasColumnType("INTEGER");

                    // ProductId and TenantId are the only nullable integers in this entity. Every
                    // other number is required and reads back as 0 when left unset.
                    b.Property<int?>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ProductIsLiveClassIncluded")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductS3FilePath")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductS3Version")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductTitle")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("PublicIpAddress")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyAccessStatus")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SerialKeyAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeyAllowedDevices")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("SerialKeyAnalyticsRequired")
                        .HasColumnType("INTEGER");

                    // SerialKeyEDeviceLockingType and SerialKeySwitchCount are TEXT here but int?
                    // in EvtaBexs. Moving values between the two tables needs explicit parsing
                    // or formatting.
                    b.Property<string>("SerialKeyEDeviceLockingType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyEStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SerialKeyId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SerialKeyIsLiveClassIncluded")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeyItems")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyOpens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeySerial")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SerialKeySwitchCount")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyUpdateFrequencyInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float>("SerialKeyWatchTime")
                        .HasColumnType("REAL");

                    b.Property<string>("ShortDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("Size")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SupportInfo")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SysInfo")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int?>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<long>("TotalDuration")
                        .HasColumnType("INTEGER");

                    // Unblocked and Unregistered have no matching column in EvtaBexs, so these
                    // values exist only in EvtaBexInfos.
                    b.Property<bool>("Unblocked")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Unregistered")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UpdateFrequencyInDays")
                        .HasColumnType("INTEGER");

                    b.Property<string>("UrlSlug")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    // ValidFrom and ValidTo are non-nullable longs, so an unset value is stored as
                    // 0. In EvtaBexs the same fields are nullable and can be null instead.
                    b.Property<long>("ValidFrom")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ValidTo")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ValidityInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float>("WatchTime")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("EvtaBexInfos", (string)null);
                });

            // The relationship is declared in a second Entity call for Chunk, after all the entity
            // blocks, so that both ends already exist in the snapshot when the foreign key refers
            // to them. EF Core merges the two calls into one entity.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    // The null navigation argument means Chunk has no reference back to its
                    // package, only the DownloadPackageId value. With Cascade, deleting a package
                    // deletes its chunks: EF Core removes the chunks it is tracking, and the ON
                    // DELETE CASCADE clause on the foreign key covers rows that were not loaded.
                    b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                        .WithMany("Chunks")
                        .HasForeignKey("DownloadPackageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    // Navigation records the Chunks collection that WithMany named on
                    // DownloadPackageDto. This block adds no column, only the package-to-chunks
                    // side of the relationship.
                    b.Navigation("Chunks");
                });
        }
    }
}
