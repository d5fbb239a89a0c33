/*
 * Moves the Chunk table's primary key from Id alone to the pair (Id, DownloadPackageId), and
 * records the whole client model as it stands afterwards. Up drops the old key, makes
 * DownloadPackageId non-nullable and then adds the composite key. Down reverses this: it drops the
 * composite key, lets DownloadPackageId hold NULL again and restores a key on Id alone.
 * BuildTargetModel describes every entity by its string type name, with its columns, key and
 * table, and then the single relationship between chunks and download packages. Because of the
 * string names, the snapshot keeps working even if the CLR classes change later.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace ObroZa.Client.Core.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(ClientAppDbContext))]
[Migration("20240923053635_DownloadChunksMigration")]
public partial class DownloadChunksMigration : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The existing key has to be dropped first. The column it is about to change must not take
        // part in a constraint while it is redefined, and the new key reuses the name PK_Chunk,
        // which would clash if the old key still existed. On SQLite, EF Core carries out key and
        // column changes by rebuilding the table, because SQLite cannot alter them in place.
        migrationBuilder.DropPrimaryKey(
            name: "PK_Chunk",
            table: "Chunk");

        // A column that is part of a primary key cannot hold NULL, so this step must run before
        // AddPrimaryKey. oldNullable: true together with nullable: false records the move from
        // optional to required. The defaultValue of 0 is the value the column takes for rows that
        // supply none. In the C# target model the property stays int?, but as a key column it is
        // never NULL in the table.
        migrationBuilder.AlterColumn<int>(
            name: "DownloadPackageId",
            table: "Chunk",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0,
            oldClrType: typeof(int),
            oldType: "INTEGER",
            oldNullable: true);

        // The composite key makes a chunk unique per package rather than globally. The same Id
        // string, for example one chunk Id under package 1 and again under package 2, can now
        // appear once in each package. Inserting a second row with the same Id and the same
        // DownloadPackageId violates this key.
        migrationBuilder.AddPrimaryKey(
            name: "PK_Chunk",
            table: "Chunk",
            columns: new[] { "Id", "DownloadPackageId" });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down has to drop the composite key before DownloadPackageId can become nullable again,
        // for the same reason that Up drops the old key first. The name PK_Chunk is freed here so
        // that the key on Id alone can take it back below.
        migrationBuilder.DropPrimaryKey(
            name: "PK_Chunk",
            table: "Chunk");

        // Without a defaultValue here, the column simply accepts NULL again. Values already
        // stored, including any 0 written while Up applied its default, are kept as they are and
        // are not turned back into NULL.
        migrationBuilder.AlterColumn<int>(
            name: "DownloadPackageId",
            table: "Chunk",
            type: "INTEGER",
            nullable: true,
            oldClrType: typeof(int),
            oldType: "INTEGER");

        // Going back to a key on Id alone needs Id to be unique across all packages again. If two
        // rows share an Id under different DownloadPackageId values, as the composite key allows,
        // this step fails on the duplicate.
        migrationBuilder.AddPrimaryKey(
            name: "PK_Chunk",
            table: "Chunk",
            column: "Id");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // The ProductVersion annotation records which EF Core release produced this snapshot. It
        // describes the snapshot only and has no effect on the database.
        modelBuilder
            .HasAnnotation("ProductVersion", "8.0.8");

        // This summary entity is keyed by the generated surrogate _Id. Id is an ordinary integer
        // column with no key or index, so several rows may carry the same Id. The long and float
        // columns map to SQLite INTEGER and REAL.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
        {
            // ValueGeneratedOnAdd on an integer key lets SQLite assign _Id on insert. Callers
            // leave it at its CLR default and read the generated value back after saving.
            b.Property<int>("_Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("ActivationId")
                .HasColumnType("INTEGER");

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

            // Id sits beside the key _Id, but this model gives it no uniqueness, so lookups by Id
            // may return more than one row.
            b.Property<int>("Id")
                .HasColumnType("INTEGER");

            b.Property<long>("LastPlayedAt")
                .HasColumnType("INTEGER");

            b.Property<long>("LastSyncDate")
                .HasColumnType("INTEGER");

            // SQLite has no GUID type, so Guid values are stored as TEXT. Queries compare them as
            // strings.
            b.Property<Guid>("LastSyncId")
                .HasColumnType("TEXT");

            b.Property<int>("ProductId")
                .HasColumnType("INTEGER");

            b.Property<int>("TenantId")
                .HasColumnType("INTEGER");

            b.Property<int>("UserId")
                .HasColumnType("INTEGER");

            // _Id is the only key; none of ActivationId, ContentId, ProductId, TenantId or UserId
            // is constrained or indexed here.
            b.HasKey("_Id");

            // The table name is set explicitly, so it does not follow the entity's CLR name;
            // renaming the class would not rename the table.
            b.ToTable("RioAnalytics21");
        });

        // This is the per-session detail row for the same activation, content, product, tenant and
        // user identifiers as the summary table. It has its own generated _Id, and no foreign key
        // links it to RioAnalytics21; any matching between the two is done in code, for example by
        // SyncId.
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

            // SyncId is a non-nullable Guid stored as TEXT. A row saved without setting it stores
            // the all-zero Guid rather than NULL.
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

        // This log entity combines timing with device data. Four of its strings are required,
        // while DeviceId may be NULL.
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

            // Guid? maps to a nullable TEXT column, so a log row may lack a device id even though
            // its device name, type and IP address are required.
            b.Property<Guid?>("DeviceId")
                .HasColumnType("TEXT");

            // IsRequired makes this TEXT column NOT NULL. Saving a log row with DeviceIdeom,
            // DeviceName, DeviceType or PublicIpAddress left null fails with a constraint error
            // from SQLite.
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

            // SQLite has no boolean type. bool maps to INTEGER, holding 0 for false and 1 for
            // true.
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

        // Chunk has every non-key column nullable. It has no generated value, so callers must
        // supply both parts of the key.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
        {
            // Id is a TEXT key that is never generated, so the caller supplies it. It is now
            // unique only together with DownloadPackageId.
            b.Property<string>("Id")
                .HasColumnType("TEXT");

            // int? is kept as the CLR type, but as a key part and a required foreign key the
            // column is NOT NULL in the table, matching the AlterColumn in Up.
            b.Property<int?>("DownloadPackageId")
                .HasColumnType("INTEGER");

            // All remaining Chunk columns use nullable CLR types, so a chunk row can be stored
            // with any of them unset.
            b.Property<bool?>("CanWrite")
                .HasColumnType("INTEGER");

            b.Property<int?>("EmptyLength")
                .HasColumnType("INTEGER");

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

            // The order Id, DownloadPackageId matches the columns array passed to AddPrimaryKey in
            // Up. A model and a migration that disagree on this order would describe different
            // keys.
            b.HasKey("Id", "DownloadPackageId");

            // This index speeds up loading all chunks of one package and supports the foreign key
            // and its cascade delete. The migration does not create it, so it already exists in
            // the table.
            b.HasIndex("DownloadPackageId");

            b.ToTable("Chunk");
        });

        // The parent of Chunk through the Chunks navigation configured at the end of this method.
        // Deleting a package row removes its chunks.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
        {
            // A nullable key with ValueGeneratedOnAdd means a package saved with Id null receives
            // a database-assigned integer; that value then becomes the DownloadPackageId of its
            // chunks.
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

            b.Property<int?>("ReceivedBytesSize")
                .HasColumnType("INTEGER");

            b.Property<double?>("SaveProgress")
                .HasColumnType("REAL");

            b.Property<int?>("Status")
                .HasColumnType("INTEGER");

            b.Property<int?>("TotalFileSize")
                .HasColumnType("INTEGER");

            // Urls is a single TEXT column. A list of addresses would have to be combined into one
            // string by code that is not shown.
            b.Property<string>("Urls")
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.ToTable("DownloadPackages");
        });

        // A plain pair of integers with a generated Id. No unique index exists on Key, so the
        // table can hold several rows with the same Key.
        modelBuilder.Entity("ObroZa.Shared.Dtos.ProductKeyValuePair", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // Key and Value are non-nullable ints; a pair saved without them stores 0.
            b.Property<int>("Key")
                .HasColumnType("INTEGER");

            b.Property<int>("Value")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.ToTable("KeyValuePairs");
        });

        // Every column except Id is nullable, so a row can be saved with only its generated key
        // set.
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

            // short maps to INTEGER like the wider integer types; SQLite does not keep the 16-bit
            // limit, and reading back a value outside the short range would fail when EF converts
            // it.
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

        // This content entity is keyed by LocalContentId. Its Id column is a separate nullable
        // value with no constraint.
        modelBuilder.Entity("ObroZa.Shared.Dtos.RioContentDto", b =>
        {
            // LocalContentId is generated by the database, while the Id column below is stored as
            // given. Rows therefore have a local identity independent of any value placed in Id.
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

            // Id is optional and not unique here, so two local content rows may share the same Id
            // or both have none.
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

            // This and downloadedFilePath are the only required strings in RioContents. Inserting
            // a content row with either left null fails even though every other string column
            // accepts NULL.
            b.Property<string>("NotNull")
                .IsRequired()
                .HasColumnType("TEXT");

            b.Property<int>("ParentId")
                .HasColumnType("INTEGER");

            b.Property<bool>("PauseButtonVisibility")
                .HasColumnType("INTEGER");

            b.Property<string>("ProductAllowedDevices")
                .HasColumnType("TEXT");

            // ProductEOpens and ProductEWatchTime are REAL here but INTEGER in RioModules, so a
            // value copied from RioContents to RioModules, for example 2.5, loses its fraction
            // when read as an int.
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

            b.Property<int>("SeekTo")
                .HasColumnType("INTEGER");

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

            // This column differs from DownloadFilePath above. This one is NOT NULL, while
            // DownloadFilePath accepts NULL, so setting only one of them leaves the other
            // unchanged.
            b.Property<string>("downloadedFilePath")
                .IsRequired()
                .HasColumnType("TEXT");

            b.HasKey("LocalContentId");

            b.ToTable("RioContents");
        });

        // A flat module entity: it stores the module, its parent (the Parent* columns) and its
        // product (the Product* columns) in one row, with no foreign keys.
        modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
        {
            // Unlike most other Id keys in this model, this one has no ValueGeneratedOnAdd, so the
            // caller must set a unique Id before saving.
            b.Property<int>("Id")
                .HasColumnType("INTEGER");

            b.Property<string>("AuthorHandle")
                .HasColumnType("TEXT");

            b.Property<int>("DurationInSeconds")
                .HasColumnType("INTEGER");

            // DateTime values are stored as TEXT in SQLite, so ordering and comparison in queries
            // act on the stored text form.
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

            // The parent columns use nullable types, so a module with no parent stores NULL there,
            // while the module's own columns such as DurationInSeconds and IsActive are
            // non-nullable.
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

            // These Product* E-columns are INTEGER here but REAL in RioContents, as noted on that
            // entity.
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

        // This wide entity is stored in EvtaBexs. It has both plain and Enc-prefixed settings
        // columns, mostly nullable.
        modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexDto", b =>
        {
            // Id is not generated; it must be supplied by the caller and be unique, or SaveChanges
            // fails on the key.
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

            // ConsumeTime and TotalTime are non-nullable doubles, unlike most columns in this
            // table; a new row that does not set them stores 0.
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

            // GroupId is non-nullable and has no foreign key; rows not setting it store 0.
            b.Property<int>("GroupId")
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

            // SerialKeyWaterMarkRequired is a plain bool among nullable SerialKey columns, so it
            // always has a value (0 or 1), while its neighbours may be NULL.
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

            // The Vod token and server type columns are non-nullable shorts, while the matching
            // Chat and Conf columns are short?. A missing Vod value therefore reads as 0, whereas
            // the others read as null.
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

        // Holds similar data in EvtaBexInfos with stricter columns. Most strings are required and
        // most numbers non-nullable, and Id is generated here rather than supplied.
        modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<bool>("AllowSecondScreen")
                .HasColumnType("INTEGER");

            // A required string here, whereas EvtaBexs has no AllowedDevices column and keeps
            // SerialKeyAllowedDevices as optional TEXT. Rows in this table must set both.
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

            // ProductId and TenantId are the only nullable ints in this entity; every other
            // numeric column needs a value, and unset numbers store 0.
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

            // As the existing note below says, this column is required TEXT here. A string that is
            // not a number cannot be moved into the integer column in EvtaBexs.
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

            // Here SerialKeySwitchCount and SerialKeyEDeviceLockingType are stored as TEXT, while
            // EvtaBexs holds both as nullable integers. Values moved between the two tables
            // need a type conversion.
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

            // TenantId may be NULL here, while UserId further down is non-nullable and stores 0
            // when unset.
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

        // Relationships are configured after all entities so that both ends are already defined.
        // Chunk is the dependent side that holds the foreign key.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
        {
            // The null argument means Chunk has no navigation back to its package. IsRequired
            // makes every chunk belong to a package, and Cascade makes deleting a package delete
            // its chunks. A chunk whose DownloadPackageId, such as 0, matches no package breaks
            // the foreign key.
            b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                .WithMany("Chunks")
                .HasForeignKey("DownloadPackageId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();
        });

        // This closes the relationship from the principal side by naming the collection navigation
        // that the WithMany call above refers to.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
        {
            // Chunks is the collection through which a loaded package reaches its chunk rows; it
            // must match the name given in WithMany("Chunks").
            b.Navigation("Chunks");
        });
#pragma warning restore 612, 618
    }
}
