using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    [DbContext(typeof(ClientAppDbContext))]
    [Migration("20240711112051_DownloadMigration")]
    partial class DownloadMigration
    {
        /// <summary>
        /// This is the model as EF sees it once Up has run: every entity, column type and key. It
        /// has to agree with Up, because EF compares the next migration against this state. A
        /// column changed in one and not the other shows up later as a spurious change. The
        /// migration ID in the class attribute is what gets recorded as applied, and its timestamp
        /// prefix sets the order migrations run in. Renaming it makes EF treat the migration as not
        /// yet applied.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // This records the EF Core version that produced the model. It is metadata only and
            // changes nothing in the database schema.
            modelBuilder.HasAnnotation("ProductVersion", "8.0.6");

            // Analytics rows carry two ids. _Id is the table key and Id is an ordinary column, so
            // nothing in this model stops two rows from sharing an Id.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
                {
                    // Generated on insert. Leave it at 0 on new entities and EF reads the
                    // database-assigned value back after SaveChanges. Any other value is inserted
                    // as given and clashes if it is already used.
                    b.Property<int>("_Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActivationId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("AdditionalOpens")
                        .HasColumnType("INTEGER");

                    // AdditionalWatchTime is REAL (float) while ConsumedWatchTime is INTEGER
                    // (long). Arithmetic that mixes them goes through float, which holds whole
                    // numbers exactly only up to 16,777,216.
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

                    b.Property<long>("LastPlayedAt")
                        .HasColumnType("INTEGER");

                    b.Property<long>("LastSyncDate")
                        .HasColumnType("INTEGER");

                    // The SQLite provider stores Guid values as TEXT. Raw SQL must compare against
                    // the same string form that EF writes.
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

            // This uses the same key scheme as Analytics21: the generated _Id is the only key.
            // ContentId, ProductId and the other ids carry no foreign keys or indexes.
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

            // DeviceIdeom, DeviceName, DeviceType and PublicIpAddress are IsRequired (NOT NULL).
            // Saving a log entry with any of them null fails at SaveChanges, while DeviceId may
            // stay null.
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

                    // bool maps to INTEGER and is stored as 0 or 1, so raw SQL filters must use
                    // those numbers.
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

            // Chunk has a string key with no value generation. The caller must assign a unique,
            // non-null Id before insert; a repeated Id fails on the primary key.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("TEXT");

                    // Every Chunk column except Id is nullable, so a chunk can be stored with no
                    // range at all. Code reading Start, End or Position must handle null.
                    b.Property<bool?>("CanWrite")
                        .HasColumnType("INTEGER");

                    // This is the foreign key to DownloadPackages, configured at the end of this
                    // model. Because it is nullable, a chunk may be stored with no package.
                    b.Property<int?>("DownloadPackageDtoId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("EmptyLength")
                        .HasColumnType("INTEGER");

                    // Start, End, Position and Length are int. Offsets or lengths above
                    // 2,147,483,647 (just under 2 GiB) cannot be held, even though a SQLite
                    // INTEGER column could store them.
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

                    // Indexing the foreign key means loading one package's chunks does not scan
                    // the whole Chunk table.
                    b.HasIndex("DownloadPackageDtoId");

                    // The table name is singular, unlike DownloadPackages, so raw SQL must use
                    // Chunk.
                    b.ToTable("Chunk");
                });

            // The key is a nullable int generated on insert. A new package is saved with Id unset
            // and takes its value from the database.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Property<int?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FileName")
                        .HasColumnType("TEXT");

                    // These state flags are bool?, stored as NULL, 0 or 1. A test such as
                    // IsSaveComplete == true treats NULL as false.
                    b.Property<bool?>("InMemoryStream")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaveComplete")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSaving")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("IsSupportDownloadInRange")
                        .HasColumnType("INTEGER");

                    // ReceivedBytesSize and TotalFileSize are int?, which caps a package at
                    // 2,147,483,647 bytes.
                    b.Property<int?>("ReceivedBytesSize")
                        .HasColumnType("INTEGER");

                    b.Property<double?>("SaveProgress")
                        .HasColumnType("REAL");

                    b.Property<int?>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TotalFileSize")
                        .HasColumnType("INTEGER");

                    // Urls is a single TEXT column; there is no separate URL table.
                    b.Property<string>("Urls")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DownloadPackages");
                });

            // Every string column is nullable TEXT and Id is generated on insert. Nothing in this
            // model links this table to EvtaBexs.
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

            // The key is LocalContentId, generated on insert. Id is a separate nullable column
            // with no uniqueness, so a lookup by Id can match several rows or none.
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

                    // DownloadBarPercentage and DownloadPercentage are REAL columns, separate from
                    // the TEXT DownloadPercent that Up adds. The database keeps no link between
                    // them, so writing one leaves the others unchanged.
                    b.Property<double>("DownloadBarPercentage")
                        .HasColumnType("REAL");

                    b.Property<bool>("DownloadButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DownloadFilePath")
                        .HasColumnType("TEXT");

                    // Up adds DownloadPercent, DownloadProgress and DownloadStatus. Their types
                    // and nullability here must stay identical to those AddColumn calls: TEXT
                    // null, INTEGER not null and TEXT null.
                    b.Property<string>("DownloadPercent")
                        .HasColumnType("TEXT");

                    b.Property<double>("DownloadPercentage")
                        .HasColumnType("REAL");

                    // Non-nullable, so rows that existed before this migration read back 0 here,
                    // from the default set in Up.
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

                    b.Property<long>("DurationInSeconds")
                        .HasColumnType("INTEGER");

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

                    // NotNull is IsRequired, so saving a RioContentDto with it null fails at
                    // SaveChanges.
                    b.Property<string>("NotNull")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("PauseButtonVisibility")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductAllowedDevices")
                        .HasColumnType("TEXT");

                    // ProductEOpens and ProductEWatchTime are REAL here but INTEGER in RioModules.
                    // Copying from this table into that one drops any fractional part, depending
                    // on the conversion used.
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

                    // This column is required, unlike DownloadFilePath above; they are distinct
                    // columns. A content row can only be inserted once downloadedFilePath is
                    // non-null.
                    b.Property<string>("downloadedFilePath")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("LocalContentId");

                    b.ToTable("RioContents");
                });

            // Id has no value generation, so the caller must supply it. Inserting an Id that
            // already exists fails on the primary key.
            modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthorHandle")
                        .HasColumnType("TEXT");

                    b.Property<int>("DurationInSeconds")
                        .HasColumnType("INTEGER");

                    // DateTime values are stored as TEXT in SQLite, so comparisons and ordering
                    // run on the stored string form.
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

                    // The Parent* columns are nullable, unlike their unprefixed counterparts, so a
                    // module row may carry none of them.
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

                    // This is non-nullable, unlike ParentInsertDate, so a module saved without
                    // setting it stores DateTime.MinValue.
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

            // Id is supplied by the caller, with no value generation. ProductId is a separate
            // nullable column, so the key and ProductId can differ.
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

                    b.Property<short?>("EOpens")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EValidity")
                        .HasColumnType("INTEGER");

                    b.Property<short?>("EWatchTime")
                        .HasColumnType("INTEGER");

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

                    // Batch dates and start and end times are strings here, not DateTime or long,
                    // so they sort and compare as text.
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

                    // ValidFrom and ValidTo are nullable here but non-nullable in EvtaBexInfos.
                    // Copying a null across needs a value chosen for it.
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

                    // The VodSettings token-type and server-type columns are non-nullable, unlike
                    // the Chat and Conf ones. A row saved without them stores 0, not NULL.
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

                    b.HasKey("Id");

                    b.ToTable("EvtaBexs");
                });

            // Unlike EvtaBexs, nearly every string column here is IsRequired (NOT NULL), so an
            // insert with any of them null fails at SaveChanges. Id is generated on insert, and
            // ProductId and TenantId are the only nullable ints.
            modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AllowSecondScreen")
                        .HasColumnType("INTEGER");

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

                    // DeviceType is the only optional string column in this table.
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
                    // in EvtaBexs. Moving values between the tables needs a conversion that can
                    // fail on non-numeric text.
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

                    b.Property<int>("ValidityInDays")
                        .HasColumnType("INTEGER");

                    b.Property<float>("WatchTime")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.ToTable("EvtaBexInfos");
                });

            // Relationships come after every entity block, so both ends are already declared by
            // name. The null argument means Chunk has no navigation to its package; only the
            // package's Chunks collection links them. Because the foreign key is nullable, the
            // relationship is optional.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
                {
                    b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                        .WithMany("Chunks")
                        .HasForeignKey("DownloadPackageDtoId");
                });

            // Chunks must keep the same name as in WithMany("Chunks") above, or the navigation and
            // the relationship stop matching.
            modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
                {
                    b.Navigation("Chunks");
                });
#pragma warning restore 612, 618
        }
    }
}
