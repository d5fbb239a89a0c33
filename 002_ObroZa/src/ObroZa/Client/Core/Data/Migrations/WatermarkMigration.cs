/*
 * Adds one NOT NULL boolean column, SerialKeyWaterMarkRequired, to the SQLite table EvtaBexs, and
 * can take it out again. Up makes the change on an existing database and Down reverses it.
 * BuildTargetModel describes every table, column type, key and relationship of the client database
 * as it stands once Up has run. EF Core reads that description along with the operations. The
 * property list of EvtaBexDto in that model has to agree with the column that Up creates: bool,
 * non-null, INTEGER.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to ClientAppDbContext, so only that context
    /// applies it. The id string in the Migration attribute is what EF Core writes to its
    /// migrations history table, and ids are compared as strings to fix the order of migrations. If
    /// the id is renamed, EF sees a migration that has not been applied and runs Up again. That run
    /// then fails because the column already exists.
    /// </summary>
    [DbContext(typeof(ClientAppDbContext))]
    [Migration("20240729081105_WatermarkMigration")]
    public class WatermarkMigration : Migration
    {
        /// <summary>
        /// Runs once, when the database is moved forward past this migration. It issues a single
        /// ALTER that appends the column. No rows are rewritten, so a product's flag stays false
        /// (0) until the application saves that row with a new value. Running Up against a table
        /// that already has the column raises a duplicate-column error from SQLite.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, and SQLite can add a NOT NULL column to a table that already
            // has rows only when a non-null default is given. Removing defaultValue would make the
            // ALTER fail on a populated EvtaBexs table. With false, every existing product
            // reads as 0 (off) until it is rewritten.
            migrationBuilder.AddColumn<bool>(
                name: "SerialKeyWaterMarkRequired",
                table: "EvtaBexs",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up by removing only the column that Up added. Every other column of EvtaBexs,
        /// and every other table, is left as it is. After Down runs, code that still maps
        /// SerialKeyWaterMarkRequired would query a column that no longer exists.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards the stored flag of every row for good. Running Up again
            // restores the column, but each row reads false until it is written again.
            migrationBuilder.DropColumn(
                name: "SerialKeyWaterMarkRequired",
                table: "EvtaBexs");
        }

        /// <summary>
        /// Builds the entity model that applies once this migration is in place. Nothing here
        /// touches the database: each Entity block names a CLR type by string, lists its mapped
        /// properties with their SQLite storage class, and sets its key and table. The last two
        /// blocks add the one relationship in the model. Changing a type or nullability here
        /// without a matching operation in Up leaves the model and the real table out of step.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.7");

            // Maps Analytics21 to RioAnalytics21. The key is _Id, which the database generates. Id
            // is a separate ordinary int column with no index or uniqueness, so several rows may
            // carry the same Id. Every column here is a non-nullable value type, so each is
            // written as NOT NULL.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
                {
                    // An int key with ValueGeneratedOnAdd is treated by EF Core as unset while it
                    // holds the CLR default. An entity added with _Id = 0 is inserted without a
                    // key, and SQLite assigns the next row id. For example, if the largest
                    // existing key is 7, the new row gets 8 and EF writes 8 back into the entity.
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("AdditionalOpens")
                        .HasColumnType("INTEGER");

                    // AdditionalWatchTime is a float stored as REAL, while ConsumedWatchTime below
                    // is a long stored as INTEGER. Any arithmetic between the two happens in
                    // application code and needs an explicit conversion.
                    b.Property<float>("AdditionalWatchTime")
                        .HasColumnType("REAL");

                    b.Property<long>("ConsumedOpens")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ConsumedWatchTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    // LastPlayedAt and LastSyncDate are plain long values in INTEGER columns. The
                    // database attaches no time meaning to them, so ordering or comparing them
                    // works on the raw numbers.
                    b.Property<long>("LastPlayedAt")
                        .HasColumnType("INTEGER");

                    b.Property<long>("LastSyncDate")
                        .HasColumnType("INTEGER");

                    // The SQLite provider stores a Guid as TEXT. The column is non-null, so a Guid
                    // that was never set is stored as Guid.Empty and not as NULL.
                    b.Property<Guid>("LastSyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    // Only _Id is the key. ActivationId, ContentId, ProductId, TenantId and UserId
                    // carry no foreign keys or indexes, so the database does not check that they
                    // point at existing rows.
                    b.HasKey("_Id");

                    b.ToTable("RioAnalytics21");
                });

            // Maps AnalyticsDetails21 to RioAnalyticsDetails21. It uses the same generated _Id key
            // scheme as RioAnalytics21, and every column is a non-nullable value type.
            // StartDateTimeDetails, EndDateTimeDetails, OpensDetails and WatchTimeInSecondsDetails
            // are independent long columns; nothing in the model derives one from another.
            modelBuilder.Entity("ObroZa.Shared.Dtos.AnalyticsDetails21", b =>
                {
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("EndDateTimeDetails")
                        .HasColumnType("INTEGER");

                    b.Property<long>("OpensDetails")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("StartDateTimeDetails")
                        .HasColumnType("INTEGER");

                    // SyncId is a non-null Guid in TEXT, like LastSyncId in RioAnalytics21. No
                    // relationship links the two tables through it.
                    b.Property<Guid>("SyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("WatchTimeInSecondsDetails")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalyticsDetails21");
                });

            // Maps AnalyticsLog21 to RioAnalyticsLog21 with a generated _Id key. It is the first
            // entity here with required strings. DeviceIdeom, DeviceName, DeviceType and
            // PublicIpAddress are NOT NULL columns, so saving a row with any of them null fails
            // inside SQLite with a constraint error, which EF Core raises from SaveChanges.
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

                    // DeviceId is the one nullable column in this table. A log row can have no
                    // device Guid at all, and it is then stored as NULL rather than Guid.Empty.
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

                    // Sync is a bool stored as INTEGER 0 or 1. It sits beside SyncDate and SyncId,
                    // but the model does not tie the three together, so keeping them consistent is
                    // up to the code that writes them.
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

                    b.Property<long>("WatchDurationInSeconds")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalyticsLog21");
                });

            // Maps Chunk to a table also named Chunk. Unlike the other keys here, Id is a string
            // and is not generated, so the caller must set it before insert. Adding two chunks
            // with the same Id makes EF Core's change tracker or SQLite's primary key reject the
            // second. Every other column is nullable.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("CanWrite")
                        .HasColumnType("INTEGER");

                    // DownloadPackageId is the foreign key set up in the relationship block near
                    // the end of this method. Because it is int?, a chunk can exist with NULL here
                    // and belong to no package.
                    b.Property<int?>("DownloadPackageId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("EmptyLength")
                        .HasColumnType("INTEGER");

                    // Start, End, Length, Position and EmptyLength are independent int? columns.
                    // The model does not enforce, for example, that Length equals End minus Start,
                    // so any such rule lives in the code that fills them.
                    b.Property<int?>("End")
                        .HasColumnType("INTEGER");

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

                    // An index on the foreign key column lets lookups of all chunks for one
                    // package avoid a full table scan. EF Core adds it by convention for every
                    // foreign key.
                    b.HasIndex("DownloadPackageId");

                    b.ToTable("Chunk");
                });

            // Maps DownloadPackageDto to DownloadPackages. The key Id is an int? with
            // ValueGeneratedOnAdd, so a package added with Id null is inserted without a key and
            // gets its number from SQLite.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Property<int?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FileName")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("InMemoryStream")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaveComplete")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaving")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSupportDownloadInRange")
                        .HasColumnType("INTEGER");

                    // ReceivedBytesSize and TotalFileSize are int?, so each can hold at most
                    // int.MaxValue, 2,147,483,647. A byte count of 3,000,000,000 does not fit in
                    // either column.
                    b.Property<int?>("ReceivedBytesSize")
                        .HasColumnType("INTEGER");

                    // SaveProgress is a double? in REAL. The model sets no range, so any bound
                    // such as 0 to 1 or 0 to 100 is enforced, if at all, by the code that writes
                    // it.
                    b.Property<double?>("SaveProgress")
                        .HasColumnType("REAL");

                    b.Property<int?>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TotalFileSize")
                        .HasColumnType("INTEGER");

                    // Urls is a single nullable TEXT column. However many addresses a package has,
                    // they share this one value, and the database does not split or check it.
                    b.Property<string>("Urls")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DownloadPackages");
                });

            // Maps ProductKeyValuePair to KeyValuePairs with a generated Id key. Key and Value are
            // both non-null ints with no unique index on Key, so the same Key can appear in many
            // rows.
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

                    b.ToTable("KeyValuePairs");
                });

            // Maps ProductRetriveDto to EvtaBexRetrive with a generated Id key. Every column
            // except the key is nullable, so a row may be saved with any mix of these settings
            // missing.
            modelBuilder.Entity("ObroZa.Shared.Dtos.ProductRetriveDto", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AppName")
                        .HasColumnType("TEXT");

                    // The Enc-prefixed columns here are plain nullable TEXT. The model applies no
                    // conversion to them, so whatever string the entity holds is stored exactly as
                    // given.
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

                    // LiveServerType is a short? stored as INTEGER. A missing value is NULL, which
                    // is distinct from 0.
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

                    b.ToTable("EvtaBexRetrive");
                });

            // Maps RioContentDto to RioContents. Its key is LocalContentId, generated by the
            // database. The separate Id column below is an int? with no key role, so a content row
            // can have a null Id, or the same Id as another row.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioContentDto", b =>
                {
                    b.Property<int>("LocalContentId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AmsVodUrl")
                        .HasColumnType("TEXT");

                    b.Property<string>("AppNameVod")
                        .HasColumnType("TEXT");

                    b.Property<string>("ConsumeWatchTimeInTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("ContentIcon")
                        .HasColumnType("TEXT");

                    b.Property<int>("ContentKey")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ContentModule")
                        .HasColumnType("INTEGER");

                    // ContentPlayedDate is long? and may be NULL, while LastPlayedContent and
                    // ExamPlayedDate are non-null longs that store 0 when unset.
                    b.Property<long?>("ContentPlayedDate")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ContentUrl")
                        .HasColumnType("TEXT");

                    b.Property<double>("CoursePercentage")
                        .HasColumnType("REAL");

                    b.Property<bool>("DeleteButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<double>("DownloadBarPercentage")
                        .HasColumnType("REAL");

                    b.Property<bool>("DownloadButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DownloadFilePath")
                        .HasColumnType("TEXT");

                    // DownloadPercent (string), DownloadPercentage and DownloadBarPercentage
                    // (double) and DownloadProgress (int) are four separate columns. None is
                    // computed by the database from another, so they agree only if the writing
                    // code keeps them in step.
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

                    b.Property<int>("DraftLength")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DraftMimeType")
                        .HasColumnType("TEXT");

                    b.Property<long>("DraftSize")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DraftStreamingUrl")
                        .HasColumnType("TEXT");

                    // DurationInSeconds and DraftDurationInSeconds are non-null longs, while
                    // Length and FileSize further down are nullable. The draft and non-draft
                    // fields are separate columns with no link between them.
                    b.Property<long>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // EContentType is a short stored as INTEGER. Its numbers are stored as they
                    // are, and the model does not restrict which values are allowed.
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

                    // ExamIsActive is an int, not a bool, so the column accepts any integer and
                    // not only 0 or 1.
                    b.Property<int>("ExamIsActive")
                        .HasColumnType("INTEGER");

                    b.Property<double>("ExamMaxMarks")
                        .HasColumnType("REAL");

                    b.Property<string>("ExamModelAnswerFile")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExamName")
                        .HasColumnType("TEXT");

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

                    // Id is nullable and is not the key. LocalContentId is the key, so lookups by
                    // Id can match zero, one or many rows.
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

                    b.Property<int>("LocalUserId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LongDescription")
                        .HasColumnType("TEXT");

                    b.Property<string>("MimeType")
                        .HasColumnType("TEXT");

                    b.Property<int>("ModuleId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ModuleName")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // NotNull and downloadedFilePath are the only required string columns in
                    // RioContents. Saving a content row with either one null fails with a NOT NULL
                    // constraint error, while the nullable DownloadFilePath above accepts null.
                    b.Property<string>("NotNull")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PauseButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    // ProductEOpens and ProductEWatchTime are doubles in REAL here, while
                    // RioModules keeps columns of the same names as int INTEGER. Moving values
                    // between the two tables truncates or widens them.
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

                    // SerialKeyAllowSecondScreen and SerialKeyAnalyticsRequired are non-null bools
                    // here but bool? in EvtaBexs. RioContents has no SerialKeyWaterMarkRequired,
                    // so the column Up adds exists in EvtaBexs alone.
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

                    // downloadedFilePath is a different column from DownloadFilePath above. One is
                    // required and the other nullable, and nothing in the model copies one into
                    // the other.
                    b.Property<string>("downloadedFilePath")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("LocalContentId");

                    b.ToTable("RioContents");
                });

            // Maps RioModuleDto to RioModules. Id has no ValueGeneratedOnAdd, so EF Core never
            // asks SQLite for a value. An entity added with Id = 0 is inserted with key 0, and a
            // second such row fails with a primary key conflict.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthorHandle")
                        .HasColumnType("TEXT");

                    b.Property<int>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // DateTime properties map to TEXT in SQLite. In this table they sit beside
                    // plain INTEGER columns, so comparing them with the long timestamps used in
                    // other tables needs a conversion in code.
                    b.Property<DateTime>("InsertDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("InsertUserId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParentAuthorHandle")
                        .HasColumnType("TEXT");

                    // The Parent-prefixed columns are nullable copies of fields held inline in
                    // this row. They are not a relationship, and ParentId itself is a non-null int
                    // with no foreign key.
                    b.Property<int?>("ParentDurationInSeconds")
                        .HasColumnType("INTEGER");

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

                    // Unlike RioModules' Parent columns, most Product-prefixed columns are
                    // non-nullable, so every module row must supply them. Their stored values are
                    // 0, false or DateTime.MinValue when left unset.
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

                    // ProductWatchTime is a float stored as REAL, while ProductEWatchTime above is
                    // an int. The two are separate columns.
                    b.Property<float>("ProductWatchTime")
                        .HasColumnType("REAL");

                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Title")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("RioModules");
                });

            // Maps EvtaBexDto to EvtaBexs, the table that Up alters. The key Id is not generated,
            // so each row must arrive with its own Id. Nearly every column is nullable. The
            // non-null exceptions are the bool flags, ConsumeTime, TotalTime, the four VodSettings
            // numeric columns and the new SerialKeyWaterMarkRequired.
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

                    // Plain and Enc-prefixed settings columns for chat, conf and vod live side by
                    // side as independent nullable TEXT. The model does not derive one from the
                    // other or require that both be present.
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

                    // The chat and conf token and server type columns are short? and may be NULL.
                    // The matching VodSettings columns further down are non-null shorts, so every
                    // row must store a number for those.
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

                    // ConsumeTime and TotalTime are non-null doubles. A row saved without setting
                    // them stores 0.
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

                    // EOpens, EValidity and EWatchTime are short? here but short in
                    // EvtaBexInfos. Null is only possible in this table.
                    b.Property<short?>("EOpens")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EValidity")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EWatchTime")
                        .HasColumnType("INTEGER");

                    // HasTranscript, IsDash, IsHls and IsWebRtc are non-null bools, unlike the
                    // nullable AllowSecondScreen and AutoApprove above. They always read as 0 or 1
                    // and never as NULL.
                    b.Property<bool>("HasTranscript")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImageUrl")
                        .HasColumnType("TEXT");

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
                    // ProductEndTime are TEXT strings, not DateTime or long. The database sorts
                    // and compares them as text.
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

                    // In this serial key block every column is nullable except
                    // SerialKeyWaterMarkRequired. A row can therefore lack any other serial key
                    // setting, but it always has a watermark flag.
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

                    // SerialKeySwitichingDevice and SerialKeySwitchCount are separate int?
                    // columns. Use the names exactly as they are spelled, because EF Core matches
                    // properties to columns by name.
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

                    // This is the property that Up adds. It is a non-null bool in INTEGER, which
                    // matches nullable false in AddColumn. Changing it to bool? here without a
                    // migration that alters the column would leave the model and the table out of
                    // step, and the default of false written by Up would no longer be the only
                    // possible reading.
                    b.Property<bool>("SerialKeyWaterMarkRequired")
                        .HasColumnType("INTEGER");

                    // SerialKeyWaterMarkText is an int? stored as INTEGER. Up does not create it,
                    // so a database at this migration must already have the column before Up runs.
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

                    // Size is a nullable long here but a required long in EvtaBexInfos.
                    b.Property<long?>("Size")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TenantName")
                        .HasColumnType("TEXT");

                    b.Property<int?>("TotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    // TotalDuration is long?, while TotalAllowedDuration is int?. A total above
                    // int.MaxValue (2,147,483,647) fits only the first.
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

                    // ValidFrom and ValidTo are nullable longs here, so a row can have an open
                    // start or end. The existing comment near the EvtaBexInfos copies covers what
                    // happens to a null there.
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
                    // and VodSettingsTenantId are NOT NULL, so an unset value is stored as 0. The
                    // Chat and Conf equivalents store NULL instead.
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

                    b.Property<float?>("WatchTime")
                        .HasColumnType("REAL");

                    // Id is the only key and has no generated value. Saving a row whose Id already
                    // exists in EvtaBexs fails, so an existing product has to be updated, not
                    // added again.
                    b.HasKey("Id");

                    b.ToTable("EvtaBexs");
                });

            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
                {
                    // Generated key, unrelated to EvtaBexs.Id. ProductId below is the nullable
                    // link by value, with no foreign key.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Most columns of EvtaBexInfos are non-null, so a bool or number missing from
                    // the source is stored as false or 0 instead of NULL, as EvtaBexs would store
                    // it.
                    b.Property<bool>("AllowSecondScreen")
                        .HasColumnType("INTEGER");

                    // Strings marked IsRequired become NOT NULL columns. A null AllowedDevices, or
                    // a null value in any other required string here, makes SaveChanges fail with
                    // a SQLite constraint error. An empty string is accepted.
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

                    // DeviceType is the one string column here that is not required. Leaving it
                    // null succeeds while DeviceKey next to it must be set.
                    b.Property<string>("DeviceType")
                        .HasColumnType("TEXT");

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

                    // SerialKeyAccessStatus, SerialKeyEStatus and SerialKeyId are non-null ints
                    // here but int? in EvtaBexs. A null in EvtaBexs has no direct place in this
                    // table.
                    b.Property<int>("SerialKeyAccessStatus")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SerialKeyAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeyAllowedDevices")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("SerialKeyAnalyticsRequired")
                        .HasColumnType("INTEGER");

                    // Stored as TEXT here while EvtaBexs stores a column of the same name as an
                    // int? INTEGER. Copying between the two needs a conversion.
                    b.Property<string>("SerialKeyEDeviceLockingType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyEStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SerialKeyId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SerialKeyIsLiveClassIncluded")
                        .HasColumnType("INTEGER");

                    // SerialKeyItems and SerialKeySerial are required TEXT here but nullable in
                    // EvtaBexs. A row copied over with either one null is rejected on save.
                    b.Property<string>("SerialKeyItems")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("SerialKeyOpens")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialKeySerial")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Also TEXT and required here, but int? in EvtaBexs.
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

                    // Size and TotalDuration are non-null longs. A missing size is stored as 0 and
                    // cannot be told apart from a real size of 0.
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

                    // TenantId and ProductId are the only nullable ints in this table, so they are
                    // the only numeric columns that can record that a value is absent.
                    b.Property<int?>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<long>("TotalDuration")
                        .HasColumnType("INTEGER");

                    // Unblocked and Unregistered appear only in EvtaBexInfos among these tables.
                    // They are non-null bools, so they default to false when not set.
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

                    // ValidFrom and ValidTo are required longs here but nullable in EvtaBexs. A
                    // missing value becomes 0 when stored in this table.
                    b.Property<long>("ValidFrom")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ValidTo")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ValidityInDays")
                        .HasColumnType("INTEGER");

                    // WatchTime and SerialKeyWatchTime are non-null floats in REAL here, where
                    // EvtaBexs has float? for both.
                    b.Property<float>("WatchTime")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("EvtaBexInfos");
                });

            // Sets up the one relationship in the model. Each Chunk may point through
            // DownloadPackageId to a DownloadPackageDto, and the package exposes the chunks as its
            // Chunks collection. Chunk has no navigation back to the package, which is why null is
            // passed for it. With cascade delete, deleting a package also removes its chunk rows,
            // while chunks whose DownloadPackageId is NULL are not affected.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                        .WithMany("Chunks")
                        .HasForeignKey("DownloadPackageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Registers Chunks as the collection navigation on DownloadPackageDto, the other end
            // of the relationship declared just above. Loading it still takes an explicit Include
            // or a separate query, because the model does not set up automatic loading.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Navigation("Chunks");
                });
#pragma warning restore 612, 618
        }
    }
}
