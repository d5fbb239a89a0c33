/*
 * Adds a non-null integer SeekTo column to the RioContents table and gives every existing row 0;
 * Down removes the column again. EF Core finds the class through its DbContext and Migration
 * attributes. It runs Up when it migrates forward past this identifier and Down when it reverts
 * below it. BuildTargetModel records the whole ClientAppDbContext model as it stands after Up:
 * each entity's table, column types, nullability and key, plus the single foreign key from Chunk
 * to DownloadPackages with cascade delete. The SeekTo entry in that model has to keep the same
 * type and nullability that Up gives the real column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ObroZa.Client.Core.Data;
using System;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to ClientAppDbContext, so only that context's
    /// migrator picks it up. The Migration attribute gives the identifier that EF sorts migrations
    /// by and writes into its history table once Up completes. If the identifier is changed,
    /// databases that already ran this step would see it as a new, unapplied migration and try to
    /// add SeekTo a second time.
    /// </summary>
    [DbContext(typeof(ClientAppDbContext))]
    [Migration("20240918113345_ContentSeekMigration")]
    public class ContentSeekMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SeekTo is NOT NULL, so rows already in RioContents need some value when the column
            // appears; the default of 0 supplies it. For example, a table holding 40 content rows
            // has 40 rows with SeekTo = 0 right after Up. Rows saved later through the model
            // always carry an int, because the mapped property is a non-nullable int. The type and
            // nullability here must match the SeekTo entry in BuildTargetModel.
            migrationBuilder.AddColumn<int>(
                name: "SeekTo",
                table: "RioContents",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column throws away every stored SeekTo value. Running Up again
            // afterwards brings the column back with 0 in every row, not with the earlier values.
            // No other RioContents column is touched.
            migrationBuilder.DropColumn(
                name: "SeekTo",
                table: "RioContents");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.8");

            // Analytics21 maps to RioAnalytics21. Its key is _Id, which the database assigns when
            // a row is inserted. The separate Id column is a plain non-null int that the caller
            // fills. Nothing here makes Id unique, so two rows may hold the same Id value.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
                {
                    // Because _Id is generated on add, a new object left at 0 gets a fresh value
                    // from the database when it is saved. It is not inserted with 0.
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // ActivationId, ContentId, ProductId, TenantId and UserId are non-null ints
                    // with no foreign key and no index in this table. A lookup by any of them
                    // reads through the rows, and nothing stops a value that points at a row that
                    // does not exist.
                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    // AdditionalOpens and ConsumedOpens are 64-bit longs. AdditionalWatchTime is a
                    // float stored as REAL, while ConsumedWatchTime is a long stored as INTEGER.
                    // Code that adds or compares the two watch-time figures mixes floating-point
                    // and integer values.
                    b.Property<long>("AdditionalOpens")
                        .HasColumnType("INTEGER");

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

                    // LastPlayedAt and LastSyncDate are non-null long INTEGER columns. A row
                    // therefore always holds a number for them, and 0 is what an unset CLR value
                    // writes.
                    b.Property<long>("LastPlayedAt")
                        .HasColumnType("INTEGER");

                    b.Property<long>("LastSyncDate")
                        .HasColumnType("INTEGER");

                    // A Guid is stored as TEXT. LastSyncId is non-nullable, so the column is NOT
                    // NULL, and Guid.Empty is written when the property was never set.
                    b.Property<Guid>("LastSyncId")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProductId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalytics21");
                });

            // AnalyticsDetails21 maps to RioAnalyticsDetails21 and uses the same database-assigned
            // _Id key. StartDateTimeDetails, EndDateTimeDetails, OpensDetails and
            // WatchTimeInSecondsDetails are non-null longs. A detail row cannot be stored with an
            // empty end time; some number such as 0 has to be written.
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

                    // SyncId is a non-null Guid held as TEXT, like LastSyncId on RioAnalytics21.
                    // Matching rows across the two tables by these values compares their text form
                    // inside the database.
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

            // AnalyticsLog21 maps to RioAnalyticsLog21 with a database-assigned _Id key. DeviceId
            // is the only nullable column in this table; every other column is a non-null value
            // type or a required string.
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

                    b.Property<Guid?>("DeviceId")
                        .HasColumnType("TEXT");

                    // DeviceIdeom, DeviceName, DeviceType and PublicIpAddress are required
                    // strings, so their columns are NOT NULL. The database rejects an insert where
                    // any of them is null, while an empty string is accepted.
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

                    // Sync is a bool held as INTEGER 0 or 1. SyncDate and SyncId beside it are
                    // also non-null, so an unsynced row still stores a number and a Guid for them.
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

                    // WatchDurationInSeconds is stored on its own. The schema does not derive it
                    // from EndedAt minus StartedAt, so keeping the three consistent is left to the
                    // code that writes them.
                    b.Property<long>("WatchDurationInSeconds")
                        .HasColumnType("INTEGER");

                    b.HasKey("_Id");

                    b.ToTable("RioAnalyticsLog21");
                });

            // Chunk maps to the Chunk table, keyed by a string Id that the database does not
            // generate. The caller has to supply a distinct text value, and a duplicate Id makes
            // the insert fail. Every other column in this table allows null.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    b.Property<bool?>("CanWrite")
                        .HasColumnType("INTEGER");

                    // DownloadPackageId is the foreign key declared in the relationship block near
                    // the end. Because it is int?, a chunk may be saved with no package at all,
                    // and such a chunk is untouched when any package is deleted.
                    b.Property<int?>("DownloadPackageId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("EmptyLength")
                        .HasColumnType("INTEGER");

                    // Start, End, Position and Length are 32-bit int? values, so byte offsets
                    // above 2,147,483,647 do not fit. In a file of 3,000,000,000 bytes, a chunk
                    // starting at byte 2,500,000,000 could not record its Start here.
                    b.Property<int?>("End")
                        .HasColumnType("INTEGER");

                    // FailoverCount, MaxTryAgainOnFailover and Timeout have no default. A chunk
                    // saved without them stores NULL, and code reading them back gets null rather
                    // than 0.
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

                    // The index on DownloadPackageId serves both kinds of lookup on that column:
                    // fetching a package's Chunks, and finding the chunk rows to remove when the
                    // cascade delete runs.
                    b.HasIndex("DownloadPackageId");

                    b.ToTable("Chunk");
                });

            // DownloadPackageDto maps to DownloadPackages. Id is int? and is generated on add, so
            // a new object with Id null gets its value from the database on insert. As the key,
            // the column itself is NOT NULL even though the CLR type allows null.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Property<int?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FileName")
                        .HasColumnType("TEXT");

                    // The flag columns InMemoryStream, IsSaveComplete, IsSaving and
                    // IsSupportDownloadInRange are bool?, so each can hold true, false or NULL.
                    // Code that tests them has to handle all three states.
                    b.Property<bool?>("InMemoryStream")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaveComplete")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaving")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSupportDownloadInRange")
                        .HasColumnType("INTEGER");

                    // ReceivedBytesSize and TotalFileSize are 32-bit int?, with the same upper
                    // limit of 2,147,483,647 as the chunk offsets. SaveProgress is a double stored
                    // as REAL.
                    b.Property<int?>("ReceivedBytesSize")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("SaveProgress")
                        .HasColumnType("REAL");

                    b.Property<int?>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TotalFileSize")
                        .HasColumnType("INTEGER");

                    // Urls is a single nullable TEXT column, not a related table. Whatever it
                    // holds is written and read back as one string.
                    b.Property<string>("Urls")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DownloadPackages");
                });

            // ProductKeyValuePair maps to KeyValuePairs with a database-assigned Id. Key and Value
            // are non-null ints with no unique index, so the same Key can appear in several rows
            // and a lookup by Key may return more than one.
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

            // Every column apart from Id is nullable in EvtaBexRetrive, so a partially filled
            // row can be stored.
            modelBuilder.Entity("ObroZa.Shared.Dtos.ProductRetriveDto", b =>
                {
                    // Id is assigned by the database, so saving a new object adds another row; it
                    // never replaces an existing one. Reading back "the" row means choosing among
                    // all rows present.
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

                    // LiveServerType is a short? stored in an INTEGER column. A value outside
                    // -32,768 to 32,767, written to the table by other means, could not be read
                    // back into the property.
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

            // RioContentDto maps to RioContents, keyed by LocalContentId, which the database
            // assigns. The Id column further down is a separate int? that may be null. Nothing
            // here stops two content rows from sharing the same Id.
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

                    // ContentPlayedDate is a long? and may be NULL. ExamPlayedDate and
                    // LastPlayedContent are non-null longs, so those two always hold a number, 0
                    // included.
                    b.Property<long?>("ContentPlayedDate")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ContentUrl")
                        .HasColumnType("TEXT");

                    // CoursePercentage, DownloadBarPercentage and DownloadPercentage are doubles
                    // stored as REAL. DownloadPercent is TEXT and DownloadProgress is an int.
                    // These are five independent columns; the table derives none of them from
                    // another, so code that changes one has to update the others itself.
                    b.Property<double>("CoursePercentage")
                        .HasColumnType("REAL");

                    // The visibility flags DeleteButtonVisibility, DownloadButtonVisibility,
                    // PauseButtonVisibility, StopButtonVisibility, ProgressVisibility and
                    // VideoLengthVisiblity are non-null bools stored as 0 or 1. Every content row
                    // carries a value for each of them.
                    b.Property<bool>("DeleteButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<double>("DownloadBarPercentage")
                        .HasColumnType("REAL");

                    b.Property<bool>("DownloadButtonVisibility")
                        .HasColumnType("INTEGER");

                    // DownloadFilePath is nullable, but the downloadedFilePath column near the end
                    // of this entity is required. They are separate columns, so an insert with
                    // DownloadFilePath null succeeds, while one with downloadedFilePath null is
                    // rejected.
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

                    // The Draft-prefixed columns sit beside the plain ones in the same row.
                    // DraftDurationInSeconds, DraftFileSize, DraftSize and DraftLength are
                    // non-null, while FileSize and Length are nullable. A row therefore stores
                    // numbers such as 0 for the draft sizes, even where the plain sizes are NULL.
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

                    b.Property<long>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // EContentType and Revision are non-null shorts stored as INTEGER. They read
                    // back within the 16-bit range of -32,768 to 32,767.
                    b.Property<short>("EContentType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("EncIV")
                        .HasColumnType("TEXT");

                    b.Property<long>("EndDate")
                        .HasColumnType("INTEGER");

                    // The exam columns ExamAttemptCount, ExamDurationInSeconds, ExamEExamType,
                    // ExamId, ExamIsActive, ExamResultType, ExamS3Version and Examattempted are
                    // all non-null ints. A row that is not an exam still stores numbers in them, 0
                    // for an unset property. ExamIsActive is an int, whereas ExamContent and
                    // IsExamCompleted are bools.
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

                    b.Property<int>("ExamIsActive")
                        .HasColumnType("INTEGER");

                    b.Property<double>("ExamMaxMarks")
                        .HasColumnType("REAL");

                    b.Property<string>("ExamModelAnswerFile")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExamName")
                        .HasColumnType("TEXT");

                    // ExamNegativeMarks is a float and ExamMaxMarks is a double, both stored as
                    // REAL. A value written as a double and read back into ExamNegativeMarks keeps
                    // only about seven significant digits.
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

                    // Id is an int? column with no key role and no uniqueness here. It stays NULL
                    // until code sets it, unlike LocalContentId, which the database always fills.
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

                    // LocalUserId, ModuleId, ParentId and ProductId in this entity are non-null
                    // ints with no foreign key, so none of them is checked against RioModules or
                    // any other table.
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

                    // NotNull is declared required, so its column is NOT NULL. Saving a content
                    // row with that property null makes the database reject the insert.
                    b.Property<string>("NotNull")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PauseButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    // ProductEOpens and ProductEWatchTime are doubles here but ints on RioModules.
                    // Copying a value of 2.5 into the module's int property with a plain cast
                    // stores 2. ProductWatchTime is a float on both tables.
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

                    // Released is a non-null bool, and ReleasedDate, StartDate and EndDate are
                    // non-null longs. Every row has a number for each date, even when Released is
                    // false.
                    b.Property<bool>("Released")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ReleasedDate")
                        .HasColumnType("INTEGER");

                    b.Property<short>("Revision")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SecureServerUrl")
                        .HasColumnType("TEXT");

                    // This is the SeekTo column that Up adds: a non-null int of type INTEGER. If
                    // either this entry or the AddColumn call is changed alone, the recorded model
                    // and the real table disagree.
                    b.Property<int>("SeekTo")
                        .HasColumnType("INTEGER");

                    // SerialKeyAllowSecondScreen and SerialKeyAnalyticsRequired are non-null bools
                    // here but bool? on EvtaBexs. Copying from that table into this one has to
                    // choose true or false wherever the source is NULL.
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

                    // Size is a non-null long, while FileSize above is a nullable long. A row can
                    // hold a Size of 0 with FileSize NULL, or the other way round.
                    b.Property<long>("Size")
                        .HasColumnType("INTEGER");

                    // SortOrder is a non-null int with no index. Ordering contents by it sorts the
                    // rows at query time, and equal values come back in no fixed order.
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

                    b.Property<string>("downloadedFilePath")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // LocalContentId is the key, so EF tracks and updates content rows by it and
                    // not by Id. Two objects with the same Id but different LocalContentId are
                    // separate rows.
                    b.HasKey("LocalContentId");

                    b.ToTable("RioContents");
                });

            // RioModuleDto maps to RioModules, keyed by an Id that the database does not generate.
            // The Parent-prefixed columns sit in the same row and mostly allow null. ParentId,
            // however, is a non-null int with no foreign key back to Id, so a module with no
            // parent still stores a number there.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthorHandle")
                        .HasColumnType("TEXT");

                    b.Property<int>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // InsertDate, ProductInsertDate and ProductUpdateDate are non-null DateTime
                    // values stored as TEXT. ParentInsertDate is the nullable one. Comparisons or
                    // ordering done in SQL on these columns work on the stored text.
                    b.Property<DateTime>("InsertDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("InsertUserId")
                        .HasColumnType("INTEGER");

                    // IsActive, ProductIsActive and ParentIsActive are ints, not bools. Any
                    // integer can be stored in them, not only 0 and 1.
                    b.Property<int>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("ParentAuthorHandle")
                        .HasColumnType("TEXT");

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

                    b.Property<bool>("ProductAllowSecondScreen")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    // ProductCode is a non-null int here and an int? on EvtaBexs. A NULL there has
                    // no direct equivalent in this column.
                    b.Property<int>("ProductCode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductContactDescription")
                        .HasColumnType("TEXT");

                    // The ProductContact strings are nullable here, while ContactDescription,
                    // ContactEmail, ContactMobile and ContactName are required on EvtaBexInfos.
                    // Moving a NULL from here into that table is rejected by the database.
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

                    // ProductSize is an int here but Size is a long on EvtaBexs, so values
                    // beyond the 32-bit range do not fit in this copy.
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

                    // ProductTotalDuration is an int here, but TotalDuration is a long? on
                    // EvtaBexs and a long on EvtaBexInfos. A duration of 3,000,000,000 fits in
                    // those two tables but not in this column.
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

                    // ProductWatchTime is a non-null float stored as REAL, while ProductEWatchTime
                    // above is an int. The two are not derived from each other.
                    b.Property<float>("ProductWatchTime")
                        .HasColumnType("REAL");

                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Title")
                        .HasColumnType("TEXT");

                    // The key Id is supplied by the caller. Inserting a module whose Id is already
                    // in RioModules fails, so storing a module again means updating the existing
                    // row.
                    b.HasKey("Id");

                    b.ToTable("RioModules");
                });

            // EvtaBexs also keys on a non-generated Id, so the caller supplies it and inserting
            // an Id that already exists fails. ProductId below is a separate nullable column.
            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    // ActivationLogId, AllowSecondScreen, AutoApprove and Channel are nullable
                    // here. Code reading a row has to handle NULL for each one, unlike the
                    // non-null versions on EvtaBexInfos.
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

                    // Each settings group (Chat, Conf and Vod) has plain-named columns and
                    // Enc-prefixed columns side by side, all nullable TEXT. The schema does not
                    // tie a plain column to its Enc counterpart, so either can be set without the
                    // other.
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

                    // The ChatSettings and ConfSettings token types and server types are short?,
                    // so they can be NULL. The matching VodSettings columns further down are
                    // non-null shorts.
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

                    // ConsumeTime and TotalTime are non-null doubles among mostly nullable
                    // columns. A new object saved without setting them writes 0.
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

                    // EOpens, EValidity and EWatchTime are short? here but non-null shorts on
                    // EvtaBexInfos. Copying a NULL across needs a substitute value before the
                    // insert can succeed.
                    b.Property<short?>("EOpens")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EValidity")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EWatchTime")
                        .HasColumnType("INTEGER");

                    // GroupId is a non-null int that appears on this table and not on EvtaBexInfos
                    // or RioModules. It is kept only here.
                    b.Property<int>("GroupId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasTranscript")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImageUrl")
                        .HasColumnType("TEXT");

                    // IsDash, IsHls and IsWebRtc are independent non-null bools. The schema allows
                    // any combination, including all three true or all three false.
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
                    // ProductEndTime are TEXT. ValidFrom and ValidTo are long? INTEGER.
                    // Comparisons in SQL behave differently for the two kinds: the text columns
                    // compare as strings, the numbers compare numerically.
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

                    // ProductSubscribed and ProductUpdated are non-null bools, while most flags in
                    // this table are bool?. These two always read back as true or false.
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

                    // The SerialKey-prefixed columns here are almost all nullable.
                    // SerialKeyWaterMarkRequired is the exception: it is non-null.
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

                    // WatchTime values are float here, while EvtaBexInfos holds them as
                    // non-nullable float and RioModules holds them as REAL too. Only this table
                    // allows null.
                    b.Property<float?>("SerialKeyWatchTime")
                        .HasColumnType("REAL");

                    // SerialKeyWaterMarkRequired is non-null, so every row states true or false,
                    // even when all the other SerialKey fields are NULL.
                    b.Property<bool>("SerialKeyWaterMarkRequired")
                        .HasColumnType("INTEGER");

                    // SerialKeyWaterMarkText is an int? stored as INTEGER, so it holds a number or
                    // NULL, not a string.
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

                    // Size is a long? here and a non-null long on EvtaBexInfos. SortOrder,
                    // TenantId, TotalAllowedDuration and TotalDuration are nullable in this table
                    // too.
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

                    // ValidFrom and ValidTo are long? here but non-null longs on EvtaBexInfos. A
                    // row copied from here with a NULL date needs a number, such as 0, before it
                    // can be inserted there.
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

                    // VodSettingsPlayTokenType, VodSettingsPublishTokenType and
                    // VodSettingsServerType are non-null shorts, and VodSettingsTenantId is a
                    // non-null int. Every row stores numbers for the Vod group even when the Chat
                    // and Conf counterparts are NULL.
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

                    // Id is the key here without ValueGeneratedOnAdd. The CLR default of 0 is
                    // inserted as-is if the caller never sets it, so a second such row collides on
                    // 0.
                    b.HasKey("Id");

                    b.ToTable("EvtaBexs");
                });

            // EvtaBexInfos uses a generated Id, so the same product can be stored in several
            // rows. ProductId is nullable and carries no uniqueness constraint.
            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllowSecondScreen")
                        .HasColumnType("INTEGER");

                    // Every string column in EvtaBexInfos is required except DeviceType. An insert
                    // with any of the others null is rejected by the database, and an empty string
                    // is accepted.
                    b.Property<string>("AllowedDevices")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("AutoApprove")
                        .HasColumnType("INTEGER");

                    // Channel, CreditRequired, Opens, ProductCode, SortOrder and the other numbers
                    // in this table are non-null. ProductId and TenantId are the only nullable
                    // columns apart from DeviceType.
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

                    // DeviceType is the one optional string in this table. It may be NULL, unlike
                    // DeviceKey just above it.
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

                    // SerialKeyAccessStatus, SerialKeyEStatus, SerialKeyId and SerialKeyOpens are
                    // non-null ints here but int? on EvtaBexs. A value of 0 in this table may
                    // stand for a NULL in that one.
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
                    // on EvtaBexs. Moving values between the two tables requires parsing and
                    // formatting.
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

                    // SerialKeyWatchTime and WatchTime are non-null floats stored as REAL. Unlike
                    // the nullable pair on EvtaBexs, a row always has a number in both.
                    b.Property<float>("SerialKeyWatchTime")
                        .HasColumnType("REAL");

                    b.Property<string>("ShortDescription")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Size and TotalDuration are non-null longs, and TotalAllowedDuration is a
                    // non-null int. Each has its own width, so copying TotalDuration into
                    // TotalAllowedDuration is limited to 2,147,483,647.
                    b.Property<long>("Size")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SortOrder")
                        .HasColumnType("INTEGER");

                    // SupportInfo and SysInfo are required here. The corresponding data on
                    // EvtaBexs lives in ProductSupportInfo and SerialKeySysInfo, which are
                    // nullable and named differently, so code moving rows between the tables has
                    // to pair the names itself.
                    b.Property<string>("SupportInfo")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SysInfo")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // TenantId is an int? and may be NULL, like TenantId on EvtaBexs. On
                    // RioModules it is a non-null int.
                    b.Property<int?>("TenantId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TotalAllowedDuration")
                        .HasColumnType("INTEGER");

                    b.Property<long>("TotalDuration")
                        .HasColumnType("INTEGER");

                    // Unblocked and Unregistered exist only on this table, so they are lost when
                    // data is copied into EvtaBexs.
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

                    b.Property<long>("ValidFrom")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ValidTo")
                        .HasColumnType("INTEGER");

                    // ValidityInDays and UpdateFrequencyInDays are non-null ints here and int? on
                    // EvtaBexs. An unset value is stored as 0, not as NULL.
                    b.Property<int>("ValidityInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float>("WatchTime")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("EvtaBexInfos");
                });

            // The relationship is declared after all the entity blocks so that both ends exist
            // first. Passing null as the navigation means a Chunk holds no reference to its
            // package; only the package's Chunks collection does. Cascade deletes the chunk rows
            // along with their package: deleting a package that owns 8 chunks removes all 8.
            // Chunks whose DownloadPackageId is NULL are not touched.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                        .WithMany("Chunks")
                        .HasForeignKey("DownloadPackageId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This records Chunks as the collection navigation on the package for the relationship
            // above. It is written after that relationship because both the entity and the foreign
            // key must already exist.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Navigation("Chunks");
                });
#pragma warning restore 612, 618
        }
    }
}
