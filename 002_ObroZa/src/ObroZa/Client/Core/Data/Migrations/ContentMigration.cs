/*
 * Re-keys the RioContents table for ClientAppDbContext, so that rows are identified by a new
 * database-assigned LocalContentId instead of Id, and describes the whole model the context has
 * once that change is in place. Up drops the old key, lets Id hold null, adds LocalContentId and
 * LocalUserId, then puts the primary key on LocalContentId. Down runs the same steps in reverse
 * and makes Id the non-null key again. Both directions must keep their order, because a column
 * that backs the primary key can neither be made nullable nor dropped while the key still uses it.
 * BuildTargetModel changes nothing in the database: it lists every entity, column type, key and
 * relationship as they stand after Up, not just the table Up touches.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814

namespace ObroZa.Client.Core.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(ClientAppDbContext))]
[Migration("20240710122055_ContentMigration")]
public class ContentMigration : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old key on Id has to go first, because a table holds only one primary key and Id
        // cannot become nullable while it backs that key. SQLite cannot alter columns or keys in
        // place, so EF Core's SQLite provider carries out this step and the column and key changes
        // that follow by rebuilding RioContents and copying its rows into the new shape.
        migrationBuilder.DropPrimaryKey(
            name: "PK_RioContents",
            table: "RioContents");

        // Id stays an INTEGER but drops its NOT NULL rule, so a RioContentDto can now be saved
        // without an Id. The values rows already hold are copied over unchanged; only the
        // constraint is lifted. The target model below matches this with an int? Id property.
        migrationBuilder.AlterColumn<int>(
            name: "Id",
            table: "RioContents",
            type: "INTEGER",
            nullable: true,
            oldClrType: typeof(int),
            oldType: "INTEGER");

        // LocalContentId becomes the row identity. The SQLite autoincrement annotation makes the
        // database hand out the next number on insert, and the ValueGeneratedOnAdd on
        // LocalContentId in the model below relies on that. The column is NOT NULL, and
        // defaultValue supplies the value that rule needs for rows already in the table when the
        // column appears.
        migrationBuilder.AddColumn<int>(
            name: "LocalContentId",
            table: "RioContents",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0)
            .Annotation("Sqlite:Autoincrement", true);

        // LocalUserId is a plain NOT NULL integer with no generation. Every row that existed
        // before this migration therefore reads back LocalUserId 0 until the application writes
        // another value. New rows carry whatever the entity holds, which is 0 for an int left
        // unset.
        migrationBuilder.AddColumn<int>(
            name: "LocalUserId",
            table: "RioContents",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // This step runs only after both new columns exist, because the key must name a column
        // already present in the table. It reuses the name PK_RioContents, so the key has the same
        // name before and after the migration, and Down can drop it by that name.
        migrationBuilder.AddPrimaryKey(
            name: "PK_RioContents",
            table: "RioContents",
            column: "LocalContentId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down mirrors Up in reverse order. The key on LocalContentId must be dropped before the
        // column itself, since a column that the primary key uses cannot be removed while the key
        // stands.
        migrationBuilder.DropPrimaryKey(
            name: "PK_RioContents",
            table: "RioContents");

        // Removing LocalContentId discards the numbers the database assigned to each row, and Down
        // keeps no copy of them anywhere.
        migrationBuilder.DropColumn(
            name: "LocalContentId",
            table: "RioContents");

        // The LocalUserId values are lost the same way. Down records nothing about which
        // LocalUserId each row held.
        migrationBuilder.DropColumn(
            name: "LocalUserId",
            table: "RioContents");

        // Id becomes NOT NULL again so it can carry the key. defaultValue 0 fills any row whose Id
        // is null at this point: a row added after Up with no Id reads back Id 0. oldNullable
        // describes the state being left, which Up had set.
        migrationBuilder.AlterColumn<int>(
            name: "Id",
            table: "RioContents",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0,
            oldClrType: typeof(int),
            oldType: "INTEGER",
            oldNullable: true);

        // Restores the key on Id under its old name. This requires every row's Id to be distinct:
        // if two rows share an Id, including two that held null and both became 0 in the step
        // above, the key cannot be created.
        migrationBuilder.AddPrimaryKey(
            name: "PK_RioContents",
            table: "RioContents",
            column: "Id");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        #pragma warning disable 612, 618
        modelBuilder.HasAnnotation("ProductVersion", "8.0.6");

        // Entities are named by their full type-name string and columns by property-name string
        // rather than through the CLR classes, so this description stays fixed even if the classes
        // in ObroZa.Shared.Dtos change later. Analytics21 maps to RioAnalytics21 and uses a
        // store-generated surrogate key.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Analytics21", b =>
        {
            // _Id is the key, and ValueGeneratedOnAdd means the database supplies it on insert. An
            // entity can therefore be added with _Id left at 0, and EF Core writes the assigned
            // number back into it after saving. This keeps row identity apart from the Id column
            // below.
            b.Property<int>("_Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // ActivationId, ContentId, ProductId, TenantId and UserId are plain INTEGER columns.
            // No relationship in this model ties them to other tables, so nothing here checks that
            // they match existing rows.
            b.Property<int>("ActivationId")
                .HasColumnType("INTEGER");

            // AdditionalOpens is a long and AdditionalWatchTime a float. SQLite stores int and
            // long alike as INTEGER, and float and double alike as REAL, so the column type alone
            // does not show which CLR type wrote the value.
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

            // Id is an ordinary INTEGER here, not the key: two rows can both hold Id 7 and still
            // differ by _Id, for example 1 and 2.
            b.Property<int>("Id")
                .HasColumnType("INTEGER");

            // LastPlayedAt and LastSyncDate are longs in INTEGER columns rather than DateTime. The
            // model sets no conversion for them, so each column holds exactly the number the
            // entity carries.
            b.Property<long>("LastPlayedAt")
                .HasColumnType("INTEGER");

            b.Property<long>("LastSyncDate")
                .HasColumnType("INTEGER");

            // The SQLite provider keeps Guid values in TEXT columns, so LastSyncId is stored as
            // its string form. As a non-nullable Guid, the column is NOT NULL.
            b.Property<Guid>("LastSyncId")
                .HasColumnType("TEXT");

            b.Property<int>("ProductId")
                .HasColumnType("INTEGER");

            b.Property<int>("TenantId")
                .HasColumnType("INTEGER");

            b.Property<int>("UserId")
                .HasColumnType("INTEGER");

            // HasKey names _Id. Every other property here is a non-nullable value type, which maps
            // to a NOT NULL column, so each must hold a value even when that value is 0.
            b.HasKey("_Id");

            // The cast selects the ToTable overload that takes a schema and passes null for it.
            // SQLite has no schemas, so the table is simply RioAnalytics21.
            b.ToTable("RioAnalytics21", (string)null);
        });

        // AnalyticsDetails21 follows the same pattern as the entity above: its own store-generated
        // _Id, and a table named RioAnalyticsDetails21.
        modelBuilder.Entity("ObroZa.Shared.Dtos.AnalyticsDetails21", b =>
        {
            b.Property<int>("_Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("ActivationId")
                .HasColumnType("INTEGER");

            b.Property<int>("ContentId")
                .HasColumnType("INTEGER");

            // StartDateTimeDetails, EndDateTimeDetails, OpensDetails and WatchTimeInSecondsDetails
            // are non-nullable longs with no conversion configured, stored as raw INTEGER values.
            b.Property<long>("EndDateTimeDetails")
                .HasColumnType("INTEGER");

            b.Property<long>("OpensDetails")
                .HasColumnType("INTEGER");

            b.Property<int>("ProductId")
                .HasColumnType("INTEGER");

            b.Property<long>("StartDateTimeDetails")
                .HasColumnType("INTEGER");

            // SyncId is a non-nullable Guid in a TEXT column, so every detail row carries some
            // SyncId value.
            b.Property<Guid>("SyncId")
                .HasColumnType("TEXT");

            b.Property<int>("TenantId")
                .HasColumnType("INTEGER");

            b.Property<int>("UserId")
                .HasColumnType("INTEGER");

            b.Property<long>("WatchTimeInSecondsDetails")
                .HasColumnType("INTEGER");

            // The key is again _Id. ContentId, ProductId and SyncId are data columns with no key
            // or index on them.
            b.HasKey("_Id");

            b.ToTable("RioAnalyticsDetails21", (string)null);
        });

        // AnalyticsLog21 maps to RioAnalyticsLog21. It keeps the same surrogate-key pattern and
        // adds device and address columns.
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

            // DeviceId is a Guid?, the only nullable column in this entity, so a log row may be
            // stored without it.
            b.Property<Guid?>("DeviceId")
                .HasColumnType("TEXT");

            // IsRequired makes this TEXT column NOT NULL; string columns are otherwise nullable.
            // Saving a log whose DeviceIdeom, DeviceName, DeviceType or PublicIpAddress is null is
            // rejected by that constraint.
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

            // Sync is a bool held as INTEGER, with 0 for false and 1 for true, as the SQLite
            // provider maps booleans.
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

            // The key is _Id. ContentId, ContentKey and SyncId stay plain data with no uniqueness
            // enforced.
            b.HasKey("_Id");

            b.ToTable("RioAnalyticsLog21", (string)null);
        });

        // Chunk maps to a table also named Chunk. Its key is a string with no ValueGeneratedOnAdd,
        // so each chunk must be given its Id by the code that adds it before it is saved.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
        {
            b.Property<string>("Id")
                .HasColumnType("TEXT");

            // Every Chunk property other than Id is nullable, so a chunk row can be stored with
            // only its Id filled in.
            b.Property<bool?>("CanWrite")
                .HasColumnType("INTEGER");

            // DownloadPackageDtoId is the foreign key that the relationship at the end of this
            // method connects to DownloadPackageDto. Because it is nullable, that relationship is
            // optional, and a chunk row can exist with no package.
            b.Property<int?>("DownloadPackageDtoId")
                .HasColumnType("INTEGER");

            b.Property<int?>("EmptyLength")
                .HasColumnType("INTEGER");

            // Start, End, Position, Length and EmptyLength are int? columns, so none of them can
            // hold a value above int.MaxValue, 2,147,483,647.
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

            // The key is the string Id, so two chunks with the same Id cannot both be stored.
            b.HasKey("Id");

            // Indexes DownloadPackageDtoId so that finding the chunks of one package does not scan
            // the whole Chunk table. EF Core adds such an index for each foreign key by
            // convention.
            b.HasIndex("DownloadPackageDtoId");

            b.ToTable("Chunk", (string)null);
        });

        // DownloadPackageDto maps to DownloadPackages and is the principal side of the Chunks
        // relationship declared at the end.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
        {
            // The key is an int? with ValueGeneratedOnAdd. A package added with Id null gets its
            // number from the database when saved, and EF Core then sets that number on the
            // entity.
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

            // ReceivedBytesSize and TotalFileSize are int?, so they are capped at int.MaxValue
            // like the chunk offsets. SaveProgress is a double? stored as REAL.
            b.Property<int?>("ReceivedBytesSize")
                .HasColumnType("INTEGER");

            b.Property<double?>("SaveProgress")
                .HasColumnType("REAL");

            b.Property<int?>("Status")
                .HasColumnType("INTEGER");

            b.Property<int?>("TotalFileSize")
                .HasColumnType("INTEGER");

            // Urls is a single string property in one TEXT column; the model has no separate table
            // for URLs.
            b.Property<string>("Urls")
                .HasColumnType("TEXT");

            // The nullable Id is the key; once the row is saved, it holds the database-assigned
            // number.
            b.HasKey("Id");

            b.ToTable("DownloadPackages", (string)null);
        });

        // ProductRetriveDto is stored in a table named EvtaBexRetrive, not after the class, so raw
        // SQL against this data must use the table name.
        modelBuilder.Entity("ObroZa.Shared.Dtos.ProductRetriveDto", b =>
        {
            // Id is generated by the database on insert, like every int key here that carries
            // ValueGeneratedOnAdd.
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // None of this entity's string columns is marked IsRequired, so each may be null.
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

            // LiveServerType is a short? held as INTEGER. This model does not limit it to
            // particular values.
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

            // The table name EvtaBexRetrive is set explicitly and differs from the entity name.
            b.ToTable("EvtaBexRetrive", (string)null);
        });

        // RioContentDto is the only entity whose table Up changes, and this block matches Up's
        // result: LocalContentId is the store-generated key, Id is an int?, and LocalUserId is a
        // non-nullable int.
        modelBuilder.Entity("ObroZa.Shared.Dtos.RioContentDto", b =>
        {
            // LocalContentId pairs ValueGeneratedOnAdd with the SQLite autoincrement column added
            // in Up. Inserting a content row with LocalContentId 0 lets the database assign the
            // next number, and EF Core writes it back into the entity.
            b.Property<int>("LocalContentId")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<string>("AmsVodUrl")
                .HasColumnType("TEXT");

            b.Property<string>("AppNameVod")
                .HasColumnType("TEXT");

            // ConsumeWatchTimeInTime is TEXT while the numeric watch-time values sit in other
            // columns. The model sets no link between them, so keeping the two in step is up to
            // the code that writes them.
            b.Property<string>("ConsumeWatchTimeInTime")
                .HasColumnType("TEXT");

            b.Property<string>("ContentIcon")
                .HasColumnType("TEXT");

            // ContentKey, ContentModule, ModuleId, ParentId and ProductId are plain INTEGER
            // columns. No relationship ties RioContents to RioModules or to any other table, so
            // nothing here checks that these numbers point to existing rows.
            b.Property<int>("ContentKey")
                .HasColumnType("INTEGER");

            b.Property<int>("ContentModule")
                .HasColumnType("INTEGER");

            // ContentPlayedDate and FileSize are long?, and Length an int?. Most other numbers in
            // this entity are non-nullable and so NOT NULL.
            b.Property<long?>("ContentPlayedDate")
                .HasColumnType("INTEGER");

            b.Property<string>("ContentUrl")
                .HasColumnType("TEXT");

            // CoursePercentage, DownloadPercentage and DownloadBarPercentage are doubles in REAL
            // columns. Float properties such as ProductWatchTime use REAL as well, but are read
            // back at float precision.
            b.Property<double>("CoursePercentage")
                .HasColumnType("REAL");

            // Bools such as DeleteButtonVisibility are non-nullable, so their columns are NOT NULL
            // and hold 0 or 1 for every row.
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

            b.Property<double>("DownloadPercentage")
                .HasColumnType("REAL");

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

            // EContentType and Revision are shorts stored as INTEGER, so the values the entity
            // writes stay within −32,768 to 32,767.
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

            // ExamIsActive is an int rather than a bool, so its column can hold values other than
            // 0 and 1.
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

            // Id is int? to match Up: a content row may be saved without one, and since Id left
            // the key nothing keeps it unique. Two rows with Id 12 can both be stored under
            // LocalContentId 1 and 2.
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

            // LocalUserId is a non-nullable int, matching the NOT NULL column that Up added with
            // default 0.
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

            // NotNull is a required string, so its column is NOT NULL, and a row whose NotNull
            // property is null cannot be saved.
            b.Property<string>("NotNull")
                .IsRequired()
                .HasColumnType("TEXT");

            b.Property<int>("ParentId")
                .HasColumnType("INTEGER");

            b.Property<bool>("PauseButtonVisibility")
                .HasColumnType("INTEGER");

            b.Property<string>("ProductAllowedDevices")
                .HasColumnType("TEXT");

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

            // downloadedFilePath is a required TEXT column, separate from the nullable
            // DownloadFilePath above. A row must carry a non-null downloadedFilePath even when
            // DownloadFilePath is null.
            b.Property<string>("downloadedFilePath")
                .IsRequired()
                .HasColumnType("TEXT");

            // The key is LocalContentId, the column Up made the primary key; Id, the former key,
            // is plain data now.
            b.HasKey("LocalContentId");

            // RioContents is the table that Up and Down reshape.
            b.ToTable("RioContents", (string)null);
        });

        // RioModuleDto maps to RioModules. Columns prefixed Parent and Product sit in the same row
        // as the module's own columns, and no relationship links them to other tables.
        modelBuilder.Entity("ObroZa.Shared.Dtos.RioModuleDto", b =>
        {
            // Id has no ValueGeneratedOnAdd, so the database assigns nothing. The code that adds a
            // module must set Id itself, and two modules with the same Id cannot both be stored.
            b.Property<int>("Id")
                .HasColumnType("INTEGER");

            b.Property<string>("AuthorHandle")
                .HasColumnType("TEXT");

            b.Property<int>("DurationInSeconds")
                .HasColumnType("INTEGER");

            // DateTime properties such as InsertDate, ProductInsertDate and ProductUpdateDate are
            // stored as TEXT by the SQLite provider, in its string format for dates.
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

            // The Parent columns are nullable except ParentId, which is a NOT NULL int that reads
            // 0 when unset. A module can therefore be stored with no parent data beyond ParentId.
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

            // ProductEOpens, ProductEValidity and ProductEWatchTime are ints here, while
            // RioContentDto stores ProductEOpens and ProductEWatchTime as doubles. The same name
            // does not mean the same column type across these tables.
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

            // ProductWatchTime is a float stored as REAL, as it is in RioContentDto.
            b.Property<float>("ProductWatchTime")
                .HasColumnType("REAL");

            b.Property<int>("SortOrder")
                .HasColumnType("INTEGER");

            b.Property<int>("TenantId")
                .HasColumnType("INTEGER");

            b.Property<string>("Title")
                .HasColumnType("TEXT");

            // Id is the key and must be unique, since no value is generated for it.
            b.HasKey("Id");

            b.ToTable("RioModules", (string)null);
        });

        // EvtaBexDto maps to EvtaBexs. As in RioModules, its Id is set by the code that adds the
        // row, and most of its other columns are nullable.
        modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexDto", b =>
        {
            // No ValueGeneratedOnAdd, so Id comes from the inserting code rather than the
            // database.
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

            // The Chat and Conf token-type and server-type columns are short?, so a row may leave
            // them null, unlike the matching Vod columns near the end of this entity.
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

            // ConsumeTime and TotalTime are non-nullable doubles and so NOT NULL, unlike the
            // nullable float WatchTime at the end of this entity.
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

            // ProductBatchStartDate, ProductBatchEndDate, ProductStartTime and ProductEndTime are
            // strings, while ValidFrom and ValidTo are long?. The model applies no date conversion
            // to either kind.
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

            // Size and TotalDuration are long?, so they can hold values beyond int range, unlike
            // the int? TotalAllowedDuration.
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

            // VodSettingsPlayTokenType, VodSettingsPublishTokenType and VodSettingsServerType are
            // non-nullable shorts, and VodSettingsTenantId is a non-nullable int. Their columns
            // are NOT NULL, and an unset value is stored as 0.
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

            // Id is the key, so two rows cannot share an Id.
            b.HasKey("Id");

            b.ToTable("EvtaBexs", (string)null);
        });

        // EvtaBexJsonDto maps to EvtaBexInfos and reuses many column names from EvtaBexDto, but
        // far fewer of them accept null. Every string except DeviceType is required, and among the
        // numbers only ProductId and TenantId may be null.
        modelBuilder.Entity("ObroZa.Shared.Dtos.EvtaBexJsonDto", b =>
        {
            // Unlike EvtaBexs, Id here is generated by the database on insert. Each saved row gets
            // a new number, and the table can hold several rows with the same ProductId, since
            // nothing makes ProductId unique.
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<bool>("AllowSecondScreen")
                .HasColumnType("INTEGER");

            // AllowedDevices is required TEXT, so a row whose AllowedDevices is null is rejected
            // by the NOT NULL constraint.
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

            // DeviceType is the only string column in this entity without IsRequired, so it alone
            // among the text columns may be null.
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

            // ProductId is a nullable plain column, not a foreign key. No relationship links this
            // table to EvtaBexs.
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

            // SerialKeyEDeviceLockingType and SerialKeySwitchCount are stored as required TEXT
            // here. In EvtaBexs the same columns are int.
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

            // TenantId is int?. Together with ProductId, it is one of only two numeric columns in
            // this entity that accept null.
            b.Property<int?>("TenantId")
                .HasColumnType("INTEGER");

            b.Property<int>("TotalAllowedDuration")
                .HasColumnType("INTEGER");

            b.Property<long>("TotalDuration")
                .HasColumnType("INTEGER");

            // Unblocked and Unregistered are non-nullable bools that appear in this table but not
            // in EvtaBexs.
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

            // Id is the store-generated key.
            b.HasKey("Id");

            // The table name EvtaBexInfos differs from the entity name and must be used in raw
            // SQL.
            b.ToTable("EvtaBexInfos", (string)null);
        });

        // This second Chunk block only adds the relationship; the properties, key and index were
        // set in the first Chunk block. Entity shapes come first in this method and relationships
        // after.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.Chunk", b =>
        {
            // Passing null as the navigation name means Chunk has no property pointing back to its
            // package. The link runs only through DownloadPackageDtoId and the package's Chunks
            // collection: one package, many chunks.
            b.HasOne("ObroZa.Shared.Dtos.Download.DownloadPackageDto", null)
                .WithMany("Chunks")
                .HasForeignKey("DownloadPackageDtoId");
        });

        // Completes the relationship on the principal side; DownloadPackageDto gains no column,
        // since the foreign key lives on Chunk.
        modelBuilder.Entity("ObroZa.Shared.Dtos.Download.DownloadPackageDto", b =>
        {
            // Declares Chunks as a navigation on DownloadPackageDto, the collection that WithMany
            // named above.
            b.Navigation("Chunks");
        });
        #pragma warning restore 612, 618
    }
}
