/*
 * Builds the client's SQLite schema. Up creates ten tables and one index, and Down drops the same
 * ten tables. EF Core's migrator calls Up to apply this step and Down to revert it, so the two
 * must stay mirror images of each other. Only one relation exists: Chunk.DownloadPackageDtoId
 * points at DownloadPackages.Id, and that link sets both the creation order and the reverse drop
 * order. Column types follow SQLite affinities: bool, short, int and long go to INTEGER, float and
 * double go to REAL, and string, Guid and DateTime go to TEXT.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class NewMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // DownloadPackages is the principal table of Chunk's foreign key, so it is created
            // before Chunk and the reference always names an existing table. Every column except
            // Id is nullable, so a row holding only its key is valid, and readers must handle null
            // flags, sizes and progress. ReceivedBytesSize and TotalFileSize map to 32-bit int.
            // SQLite's INTEGER could hold more, but byte counts above 2,147,483,647 do not fit the
            // mapped property type.
            migrationBuilder.CreateTable(
                name: "DownloadPackages",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    FileName = table.Column<string>(type: "TEXT", nullable: true),
                    InMemoryStream = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsSaveComplete = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsSaving = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsSupportDownloadInRange = table.Column<bool>(type: "INTEGER", nullable: true),
                    ReceivedBytesSize = table.Column<int>(type: "INTEGER", nullable: true),
                    SaveProgress = table.Column<double>(type: "REAL", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: true),
                    TotalFileSize = table.Column<int>(type: "INTEGER", nullable: true),
                    Urls = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The Sqlite:Autoincrement annotation on Id makes the provider emit INTEGER
                    // PRIMARY KEY AUTOINCREMENT. SQLite then assigns ids and never reuses one.
                    // Example: with rows 1, 2 and 3, deleting 3 and inserting again gives 4, not
                    // 3. So a Chunk row that still holds an old package id cannot end up matching
                    // a newer package.
                    table.PrimaryKey("PK_DownloadPackages", x => x.Id);
                });

            // Unlike EvtaBexs, almost every column here is NOT NULL; only DeviceType, ProductId
            // and TenantId accept null. An insert that leaves any other string unset fails with a
            // NOT NULL constraint error, so each of those columns needs a non-null value, even an
            // empty string. SerialKeyEDeviceLockingType and SerialKeySwitchCount are TEXT here,
            // while the same-named columns in EvtaBexs are INTEGER, so copying values between the
            // two tables needs a conversion.
            migrationBuilder.CreateTable(
                name: "EvtaBexInfos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: false),
                    AllowedDevices = table.Column<string>(type: "TEXT", nullable: false),
                    AutoApprove = table.Column<bool>(type: "INTEGER", nullable: false),
                    Channel = table.Column<int>(type: "INTEGER", nullable: false),
                    ContactDescription = table.Column<string>(type: "TEXT", nullable: false),
                    ContactEmail = table.Column<string>(type: "TEXT", nullable: false),
                    ContactMobile = table.Column<string>(type: "TEXT", nullable: false),
                    ContactName = table.Column<string>(type: "TEXT", nullable: false),
                    CreditRequired = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceKey = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceType = table.Column<string>(type: "TEXT", nullable: true),
                    EOpens = table.Column<short>(type: "INTEGER", nullable: false),
                    EValidity = table.Column<short>(type: "INTEGER", nullable: false),
                    EWatchTime = table.Column<short>(type: "INTEGER", nullable: false),
                    HasTranscript = table.Column<bool>(type: "INTEGER", nullable: false),
                    ImageUrl = table.Column<string>(type: "TEXT", nullable: false),
                    LongDescription = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Opens = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductAmsServerUrl = table.Column<string>(type: "TEXT", nullable: false),
                    ProductCode = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductIsLiveClassIncluded = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductS3FilePath = table.Column<string>(type: "TEXT", nullable: false),
                    ProductS3Version = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductTitle = table.Column<string>(type: "TEXT", nullable: false),
                    PublicIpAddress = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeyAccessStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    SerialKeyAllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerialKeyAllowedDevices = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeyAnalyticsRequired = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerialKeyEDeviceLockingType = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeyEStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    SerialKeyId = table.Column<int>(type: "INTEGER", nullable: false),
                    SerialKeyIsLiveClassIncluded = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerialKeyItems = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeyOpens = table.Column<int>(type: "INTEGER", nullable: false),
                    SerialKeySerial = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeySwitchCount = table.Column<string>(type: "TEXT", nullable: false),
                    SerialKeyUpdateFrequencyInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    SerialKeyWatchTime = table.Column<float>(type: "REAL", nullable: false),
                    ShortDescription = table.Column<string>(type: "TEXT", nullable: false),
                    Size = table.Column<long>(type: "INTEGER", nullable: false),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    SupportInfo = table.Column<string>(type: "TEXT", nullable: false),
                    SysInfo = table.Column<string>(type: "TEXT", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    TotalAllowedDuration = table.Column<int>(type: "INTEGER", nullable: false),
                    TotalDuration = table.Column<long>(type: "INTEGER", nullable: false),
                    Unblocked = table.Column<bool>(type: "INTEGER", nullable: false),
                    Unregistered = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdateFrequencyInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    UrlSlug = table.Column<string>(type: "TEXT", nullable: false),
                    UserId = table.Column<int>(type: "INTEGER", nullable: false),
                    ValidFrom = table.Column<long>(type: "INTEGER", nullable: false),
                    ValidTo = table.Column<long>(type: "INTEGER", nullable: false),
                    ValidityInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    WatchTime = table.Column<float>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key and no unique index is created, so several rows may share
                    // the same SerialKeyId, ProductId or UserId. Size, TotalDuration, ValidFrom
                    // and ValidTo are long values; SQLite's INTEGER holds up to eight bytes, so
                    // their full range is kept.
                    table.PrimaryKey("PK_EvtaBexInfos", x => x.Id);
                });

            // The table name is singular, unlike its neighbours, and queries or raw SQL must use
            // EvtaBexRetrive exactly as written. Every column except Id accepts null, so a row
            // holding only its key is valid. Several Enc-prefixed names repeat columns of
            // EvtaBexs, but no foreign key joins the two tables, so the database never checks that
            // they agree.
            migrationBuilder.CreateTable(
                name: "EvtaBexRetrive",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AppName = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    EncZoomMeetingID = table.Column<string>(type: "TEXT", nullable: true),
                    EncZoomMeetingPassword = table.Column<string>(type: "TEXT", nullable: true),
                    EntityId = table.Column<string>(type: "TEXT", nullable: true),
                    LiveServerType = table.Column<short>(type: "INTEGER", nullable: true),
                    SecureServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncAccessKey = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncBucketName = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncEndpointUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodAppName = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is autoincremented like DownloadPackages. EF Core treats an entity whose
                    // Id is still 0 as having no key yet, leaves the column out of the INSERT and
                    // reads back the number SQLite assigned.
                    table.PrimaryKey("PK_EvtaBexRetrive", x => x.Id);
                });

            // Here Id carries no Sqlite:Autoincrement annotation, so the key is not generated by
            // the database and each row keeps the Id supplied on insert. Most columns are
            // nullable. These are NOT NULL and need a value on every insert: ConsumeTime,
            // TotalTime, HasTranscript, IsDash, IsHls, IsWebRtc, ProductSubscribed,
            // ProductUpdated, VodSettingsPlayTokenType, VodSettingsPublishTokenType,
            // VodSettingsServerType and VodSettingsTenantId.
            migrationBuilder.CreateTable(
                name: "EvtaBexs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    ActivationLogId = table.Column<int>(type: "INTEGER", nullable: true),
                    AllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: true),
                    AlternateLiveServerEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    AlternateLiveServerEncHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    AlternateLiveServerEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    AlternateLiveServerEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    AppName = table.Column<string>(type: "TEXT", nullable: true),
                    AutoApprove = table.Column<bool>(type: "INTEGER", nullable: true),
                    Channel = table.Column<int>(type: "INTEGER", nullable: true),
                    ChatSettingsApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsPlayTokenType = table.Column<short>(type: "INTEGER", nullable: true),
                    ChatSettingsPublishTokenType = table.Column<short>(type: "INTEGER", nullable: true),
                    ChatSettingsRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsRtmpUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ChatSettingsServerType = table.Column<short>(type: "INTEGER", nullable: true),
                    ChatSettingsTenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    ChatStyle = table.Column<int>(type: "INTEGER", nullable: true),
                    ConfSettingsApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsPlayTokenType = table.Column<short>(type: "INTEGER", nullable: true),
                    ConfSettingsPublishTokenType = table.Column<short>(type: "INTEGER", nullable: true),
                    ConfSettingsRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsRtmpUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ConfSettingsServerType = table.Column<short>(type: "INTEGER", nullable: true),
                    ConfSettingsTenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    ConfStyle = table.Column<int>(type: "INTEGER", nullable: true),
                    ConsumeTime = table.Column<double>(type: "REAL", nullable: false),
                    ContactDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ContactEmail = table.Column<string>(type: "TEXT", nullable: true),
                    ContactMobile = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    CreditRequired = table.Column<int>(type: "INTEGER", nullable: true),
                    DeviceKey = table.Column<string>(type: "TEXT", nullable: true),
                    DeviceType = table.Column<string>(type: "TEXT", nullable: true),
                    EOpens = table.Column<short>(type: "INTEGER", nullable: true),
                    EValidity = table.Column<short>(type: "INTEGER", nullable: true),
                    EWatchTime = table.Column<short>(type: "INTEGER", nullable: true),
                    HasTranscript = table.Column<bool>(type: "INTEGER", nullable: false),
                    ImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    IsDash = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsHls = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsWebRtc = table.Column<bool>(type: "INTEGER", nullable: false),
                    LongDescription = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Opens = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductAmsServerUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ProductBatchEndDate = table.Column<string>(type: "TEXT", nullable: true),
                    ProductBatchStartDate = table.Column<string>(type: "TEXT", nullable: true),
                    ProductCode = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductConfStyle = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductEndTime = table.Column<string>(type: "TEXT", nullable: true),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ProductIsLiveClassIncluded = table.Column<bool>(type: "INTEGER", nullable: true),
                    ProductMeetingType = table.Column<short>(type: "INTEGER", nullable: true),
                    ProductModuleS3FilePath = table.Column<string>(type: "TEXT", nullable: true),
                    ProductS3FilePath = table.Column<string>(type: "TEXT", nullable: true),
                    ProductS3Version = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductShortDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ProductStartTime = table.Column<string>(type: "TEXT", nullable: true),
                    ProductSubscribed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductSupportInfo = table.Column<string>(type: "TEXT", nullable: true),
                    ProductTitle = table.Column<string>(type: "TEXT", nullable: true),
                    ProductUpdated = table.Column<bool>(type: "INTEGER", nullable: false),
                    PublicIpAddress = table.Column<string>(type: "TEXT", nullable: true),
                    SecretKeyJWTFilterRestApi = table.Column<string>(type: "TEXT", nullable: true),
                    SecureRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SecureServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    SecureServerUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeyAccessStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyAllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: true),
                    SerialKeyAllowedDevices = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeyAnalyticsRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    SerialKeyConfStyle = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyEDeviceLockingType = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyEStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyEWatchTimeType = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyId = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyIsLiveClassIncluded = table.Column<bool>(type: "INTEGER", nullable: true),
                    SerialKeyIsPublisher = table.Column<bool>(type: "INTEGER", nullable: true),
                    SerialKeyItems = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeyOpens = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeySerial = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeySwitchCount = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeySwitichingDevice = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeySysInfo = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeyTotalAllowedDuration = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyUpdateFrequencyInDays = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyWatchTime = table.Column<float>(type: "REAL", nullable: true),
                    SerialKeyWaterMarkText = table.Column<int>(type: "INTEGER", nullable: true),
                    SerialKeyWithinDeviceCount = table.Column<int>(type: "INTEGER", nullable: true),
                    SignedUrlVODEncAccessKey = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncBucketName = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncEndpointUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SignedUrlVODEncSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    Size = table.Column<long>(type: "INTEGER", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: true),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    TenantName = table.Column<string>(type: "TEXT", nullable: true),
                    TotalAllowedDuration = table.Column<int>(type: "INTEGER", nullable: true),
                    TotalDuration = table.Column<long>(type: "INTEGER", nullable: true),
                    TotalTime = table.Column<double>(type: "REAL", nullable: false),
                    UpdateFrequencyInDays = table.Column<int>(type: "INTEGER", nullable: true),
                    UrlSlug = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<int>(type: "INTEGER", nullable: true),
                    UserMobilePhoneNumber = table.Column<string>(type: "TEXT", nullable: true),
                    ValidFrom = table.Column<long>(type: "INTEGER", nullable: true),
                    ValidTo = table.Column<long>(type: "INTEGER", nullable: true),
                    ValidityInDays = table.Column<int>(type: "INTEGER", nullable: true),
                    VodAppName = table.Column<string>(type: "TEXT", nullable: true),
                    VodSecretKeyJWTFilterRestApi = table.Column<string>(type: "TEXT", nullable: true),
                    VodSecureRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSecureServerUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncApiSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsEncServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsHashSecretKey = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsPlayTokenType = table.Column<short>(type: "INTEGER", nullable: false),
                    VodSettingsPublishTokenType = table.Column<short>(type: "INTEGER", nullable: false),
                    VodSettingsRestUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsRtmpUrl = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsServerAddress = table.Column<string>(type: "TEXT", nullable: true),
                    VodSettingsServerType = table.Column<short>(type: "INTEGER", nullable: false),
                    VodSettingsTenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    WatchTime = table.Column<float>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    // Because Id is the primary key and comes from the caller, a second insert
                    // with an Id already present fails with a constraint error. Storing a fresh
                    // copy of a record with the same Id therefore needs an update, or a delete
                    // first.
                    table.PrimaryKey("PK_EvtaBexs", x => x.Id);
                });

            // _Id is the autoincremented key, and Id is an ordinary NOT NULL integer column. The
            // database does not relate the two, and Id may repeat across rows because no unique
            // index covers it. Every column is NOT NULL, including LastSyncId, a Guid stored as
            // TEXT. AdditionalWatchTime is REAL while ConsumedWatchTime is INTEGER, so only the
            // first keeps fractional values.
            migrationBuilder.CreateTable(
                name: "RioAnalytics21",
                columns: table => new
                {
                    _Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivationId = table.Column<int>(type: "INTEGER", nullable: false),
                    AdditionalOpens = table.Column<long>(type: "INTEGER", nullable: false),
                    AdditionalWatchTime = table.Column<float>(type: "REAL", nullable: false),
                    ConsumedOpens = table.Column<long>(type: "INTEGER", nullable: false),
                    ConsumedWatchTime = table.Column<long>(type: "INTEGER", nullable: false),
                    ContentId = table.Column<int>(type: "INTEGER", nullable: false),
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    LastPlayedAt = table.Column<long>(type: "INTEGER", nullable: false),
                    LastSyncDate = table.Column<long>(type: "INTEGER", nullable: false),
                    LastSyncId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    UserId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key is _Id, and this migration creates no index on Id, ProductId,
                    // ContentId or UserId, so lookups by any of them scan the whole table.
                    table.PrimaryKey("PK_RioAnalytics21", x => x._Id);
                });

            // Every column is NOT NULL, so a detail row must carry all of its ids, both
            // timestamps, OpensDetails, WatchTimeInSecondsDetails and a SyncId. The timestamps are
            // long values in INTEGER columns, so ordering by StartDateTimeDetails compares
            // numbers, not text. SyncId is a Guid stored as TEXT, and nothing in the schema links
            // it to RioAnalytics21.LastSyncId.
            migrationBuilder.CreateTable(
                name: "RioAnalyticsDetails21",
                columns: table => new
                {
                    _Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivationId = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentId = table.Column<int>(type: "INTEGER", nullable: false),
                    EndDateTimeDetails = table.Column<long>(type: "INTEGER", nullable: false),
                    OpensDetails = table.Column<long>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    StartDateTimeDetails = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    UserId = table.Column<int>(type: "INTEGER", nullable: false),
                    WatchTimeInSecondsDetails = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // _Id is AUTOINCREMENT, so emptying the table does not restart the numbering.
                    // SQLite keeps the highest value used in its sqlite_sequence table, so after
                    // rows 1 to 5 are deleted the next insert still gets 6.
                    table.PrimaryKey("PK_RioAnalyticsDetails21", x => x._Id);
                });

            // DeviceId is the only nullable column. Every other field must be set, including the
            // string columns DeviceIdeom, DeviceName, DeviceType and PublicIpAddress. Sync is a
            // bool stored as INTEGER 0 or 1. SyncDate and SyncId are also NOT NULL, so a row whose
            // Sync is still false needs some value in both.
            migrationBuilder.CreateTable(
                name: "RioAnalyticsLog21",
                columns: table => new
                {
                    _Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivationId = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentId = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentKey = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeviceIdeom = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceName = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceType = table.Column<string>(type: "TEXT", nullable: false),
                    EndedAt = table.Column<long>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    PublicIpAddress = table.Column<string>(type: "TEXT", nullable: false),
                    StartedAt = table.Column<long>(type: "INTEGER", nullable: false),
                    Sync = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncDate = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    UserId = table.Column<int>(type: "INTEGER", nullable: false),
                    WatchDurationInSeconds = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Like the other two Rio analytics tables, this one is keyed on an
                    // autoincremented _Id. Nothing in the schema stops two log rows with the same
                    // StartedAt, ContentId and UserId from existing side by side.
                    table.PrimaryKey("PK_RioAnalyticsLog21", x => x._Id);
                });

            // Id has no autoincrement annotation, so each row keeps the Id given on insert. Most
            // strings are nullable, but NotNull and downloadedFilePath are NOT NULL, and an insert
            // that leaves either unset fails. ContentPlayedDate, FileSize and Length are the only
            // nullable numbers; every other numeric and bool column needs a value. Date-like
            // fields here, such as StartDate, EndDate and ReleasedDate, are long INTEGER values,
            // whereas RioModules stores its dates as DateTime in TEXT.
            migrationBuilder.CreateTable(
                name: "RioContents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    AmsVodUrl = table.Column<string>(type: "TEXT", nullable: true),
                    AppNameVod = table.Column<string>(type: "TEXT", nullable: true),
                    ConsumeWatchTimeInTime = table.Column<string>(type: "TEXT", nullable: true),
                    ContentIcon = table.Column<string>(type: "TEXT", nullable: true),
                    ContentKey = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentModule = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentPlayedDate = table.Column<long>(type: "INTEGER", nullable: true),
                    ContentUrl = table.Column<string>(type: "TEXT", nullable: true),
                    CoursePercentage = table.Column<double>(type: "REAL", nullable: false),
                    DeleteButtonVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    DownloadBarPercentage = table.Column<double>(type: "REAL", nullable: false),
                    DownloadButtonVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    DownloadFilePath = table.Column<string>(type: "TEXT", nullable: true),
                    DownloadPercentage = table.Column<double>(type: "REAL", nullable: false),
                    DraftContentUrl = table.Column<string>(type: "TEXT", nullable: true),
                    DraftDurationInSeconds = table.Column<long>(type: "INTEGER", nullable: false),
                    DraftFallbackUrl1 = table.Column<string>(type: "TEXT", nullable: true),
                    DraftFallbackUrl2 = table.Column<string>(type: "TEXT", nullable: true),
                    DraftFallbackUrl3 = table.Column<string>(type: "TEXT", nullable: true),
                    DraftFileCheckSum = table.Column<string>(type: "TEXT", nullable: true),
                    DraftFileSize = table.Column<long>(type: "INTEGER", nullable: false),
                    DraftLength = table.Column<int>(type: "INTEGER", nullable: false),
                    DraftMimeType = table.Column<string>(type: "TEXT", nullable: true),
                    DraftSize = table.Column<long>(type: "INTEGER", nullable: false),
                    DraftStreamingUrl = table.Column<string>(type: "TEXT", nullable: true),
                    DurationInSeconds = table.Column<long>(type: "INTEGER", nullable: false),
                    EContentType = table.Column<short>(type: "INTEGER", nullable: false),
                    EncIV = table.Column<string>(type: "TEXT", nullable: true),
                    EndDate = table.Column<long>(type: "INTEGER", nullable: false),
                    ExamAttemptCount = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamCode = table.Column<string>(type: "TEXT", nullable: true),
                    ExamContent = table.Column<bool>(type: "INTEGER", nullable: false),
                    ExamDurationInSeconds = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamEExamType = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamId = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamInstruction = table.Column<string>(type: "TEXT", nullable: true),
                    ExamIsActive = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamMaxMarks = table.Column<double>(type: "REAL", nullable: false),
                    ExamModelAnswerFile = table.Column<string>(type: "TEXT", nullable: true),
                    ExamName = table.Column<string>(type: "TEXT", nullable: true),
                    ExamNegativeMarks = table.Column<float>(type: "REAL", nullable: false),
                    ExamPlayedDate = table.Column<long>(type: "INTEGER", nullable: false),
                    ExamQuestionPaperFile = table.Column<string>(type: "TEXT", nullable: true),
                    ExamResultType = table.Column<int>(type: "INTEGER", nullable: false),
                    ExamS3FilePath = table.Column<string>(type: "TEXT", nullable: true),
                    ExamS3Version = table.Column<int>(type: "INTEGER", nullable: false),
                    Examattempted = table.Column<int>(type: "INTEGER", nullable: false),
                    Extension = table.Column<string>(type: "TEXT", nullable: true),
                    FallbackUrl1 = table.Column<string>(type: "TEXT", nullable: true),
                    FallbackUrl2 = table.Column<string>(type: "TEXT", nullable: true),
                    FallbackUrl3 = table.Column<string>(type: "TEXT", nullable: true),
                    FileCheckSum = table.Column<string>(type: "TEXT", nullable: true),
                    FileKeyUrl = table.Column<string>(type: "TEXT", nullable: true),
                    FileSize = table.Column<long>(type: "INTEGER", nullable: true),
                    IsComplementary = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsContentUrl = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDownloadComplete = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDownloadedfile = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsExamCompleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsFileDownloadStarted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPaused = table.Column<bool>(type: "INTEGER", nullable: false),
                    Isdeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastPlayedContent = table.Column<long>(type: "INTEGER", nullable: false),
                    Length = table.Column<int>(type: "INTEGER", nullable: true),
                    LongDescription = table.Column<string>(type: "TEXT", nullable: true),
                    MimeType = table.Column<string>(type: "TEXT", nullable: true),
                    ModuleId = table.Column<int>(type: "INTEGER", nullable: false),
                    ModuleName = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    NotNull = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: false),
                    PauseButtonVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductAllowedDevices = table.Column<string>(type: "TEXT", nullable: true),
                    ProductEOpens = table.Column<double>(type: "REAL", nullable: false),
                    ProductEValidity = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductEWatchTime = table.Column<double>(type: "REAL", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductName = table.Column<string>(type: "TEXT", nullable: true),
                    ProductOpens = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductTotalAllowedDuration = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductWatchTime = table.Column<float>(type: "REAL", nullable: false),
                    ProductWatchTimeInTime = table.Column<string>(type: "TEXT", nullable: true),
                    ProgressVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    Released = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReleasedDate = table.Column<long>(type: "INTEGER", nullable: false),
                    Revision = table.Column<short>(type: "INTEGER", nullable: false),
                    SecureServerUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SerialKeyAllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerialKeyAnalyticsRequired = table.Column<bool>(type: "INTEGER", nullable: false),
                    ShortDescription = table.Column<string>(type: "TEXT", nullable: true),
                    SignedDraftStreamingUrl = table.Column<string>(type: "TEXT", nullable: true),
                    SignedStreamingUrl = table.Column<string>(type: "TEXT", nullable: true),
                    Size = table.Column<long>(type: "INTEGER", nullable: false),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    StartDate = table.Column<long>(type: "INTEGER", nullable: false),
                    StopButtonVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    StreamingUrl2 = table.Column<string>(type: "TEXT", nullable: true),
                    SupportsStandard = table.Column<bool>(type: "INTEGER", nullable: false),
                    SupportsWidescreen = table.Column<bool>(type: "INTEGER", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    VideoLengthVisiblity = table.Column<bool>(type: "INTEGER", nullable: false),
                    downloadedFilePath = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key on Id rejects a second row with the same Id. ModuleId,
                    // ParentId and ProductId are plain integers with no foreign key, so a content
                    // row can name a module or product that has no row anywhere.
                    table.PrimaryKey("PK_RioContents", x => x.Id);
                });

            // Id comes from the inserting code, as in RioContents. The Parent columns are nullable
            // except ParentId. The Product columns split by type: their numeric, bool and date
            // columns are NOT NULL, while their strings accept null. InsertDate, ParentInsertDate,
            // ProductInsertDate and ProductUpdateDate are DateTime values stored as TEXT, so
            // filtering or sorting on them in raw SQL compares the provider's formatted strings.
            migrationBuilder.CreateTable(
                name: "RioModules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    AuthorHandle = table.Column<string>(type: "TEXT", nullable: true),
                    DurationInSeconds = table.Column<int>(type: "INTEGER", nullable: false),
                    InsertDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InsertUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ParentAuthorHandle = table.Column<string>(type: "TEXT", nullable: true),
                    ParentDurationInSeconds = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: false),
                    ParentInsertDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ParentInsertUserId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentIsActive = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentName = table.Column<string>(type: "TEXT", nullable: true),
                    ParentProductId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentTenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentTitle = table.Column<string>(type: "TEXT", nullable: true),
                    ProductAllowSecondScreen = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductAllowedDevices = table.Column<string>(type: "TEXT", nullable: true),
                    ProductCode = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductContactDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ProductContactEmail = table.Column<string>(type: "TEXT", nullable: true),
                    ProductContactMobile = table.Column<string>(type: "TEXT", nullable: true),
                    ProductContactName = table.Column<string>(type: "TEXT", nullable: true),
                    ProductCreditRequired = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductEOpens = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductEValidity = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductEWatchTime = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductHasTranscript = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    ProductInsertDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductInsertUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductIsActive = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductName = table.Column<string>(type: "TEXT", nullable: true),
                    ProductOpens = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductShortDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ProductSize = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductSortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductTenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductTitle = table.Column<string>(type: "TEXT", nullable: true),
                    ProductTotalAllowedDuration = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductTotalDuration = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductUpdateDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductUpdateFrequencyInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductUpdateUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductValidityInDays = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductWatchTime = table.Column<float>(type: "REAL", nullable: false),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ParentId is not a foreign key to this table's Id. The database therefore
                    // does not check that a parent module exists, and it does not stop a module
                    // from naming itself or a descendant as its parent.
                    table.PrimaryKey("PK_RioModules", x => x.Id);
                });

            // Chunk is created last because its foreign key names DownloadPackages, which exists
            // by this point. Id is TEXT with no autoincrement, so every chunk's string key comes
            // from the inserting code and must be unique. All other columns are nullable. Start,
            // End, Position, Length and EmptyLength are 32-bit ints, so offsets past 2,147,483,647
            // do not fit the mapped type.
            migrationBuilder.CreateTable(
                name: "Chunk",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    CanWrite = table.Column<bool>(type: "INTEGER", nullable: true),
                    DownloadPackageDtoId = table.Column<int>(type: "INTEGER", nullable: true),
                    EmptyLength = table.Column<int>(type: "INTEGER", nullable: true),
                    End = table.Column<int>(type: "INTEGER", nullable: true),
                    FailoverCount = table.Column<int>(type: "INTEGER", nullable: true),
                    Length = table.Column<int>(type: "INTEGER", nullable: true),
                    MaxTryAgainOnFailover = table.Column<int>(type: "INTEGER", nullable: true),
                    Position = table.Column<int>(type: "INTEGER", nullable: true),
                    Start = table.Column<int>(type: "INTEGER", nullable: true),
                    Timeout = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // Because the key is the string Id, inserting a chunk twice with the same Id
                    // fails, whichever package the second copy points at.
                    table.PrimaryKey("PK_Chunk", x => x.Id);
                    // No onDelete is passed, so the builder's default NoAction applies. Where
                    // SQLite enforces foreign keys, deleting a DownloadPackages row that still has
                    // chunks fails instead of cascading, so its chunks must be deleted or have
                    // DownloadPackageDtoId set to null first. A chunk with null there belongs to
                    // no package and passes the check.
                    table.ForeignKey(
                        name: "FK_Chunk_DownloadPackages_DownloadPackageDtoId",
                        column: x => x.DownloadPackageDtoId,
                        principalTable: "DownloadPackages",
                        principalColumn: "Id");
                });

            // Unique is not set, so one package can own many chunks. The index serves lookups of a
            // package's chunks, and it also serves the foreign key check SQLite runs when a
            // DownloadPackages row is deleted or its Id is changed.
            migrationBuilder.CreateIndex(
                name: "IX_Chunk_DownloadPackageDtoId",
                table: "Chunk",
                column: "DownloadPackageDtoId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Chunk is dropped first because it references DownloadPackages; with foreign keys
            // enforced, dropping the principal while Chunk rows still pointed at it would fail.
            // Dropping Chunk also removes IX_Chunk_DownloadPackageDtoId, which is why Down has no
            // separate DropIndex. Every drop discards the table's rows, so reverting this step
            // loses all data stored in these ten tables.
            migrationBuilder.DropTable(
                name: "Chunk");

            // The Rio analytics tables have no foreign keys to or from any other table, so their
            // place in the drop order does not matter. Dropping an AUTOINCREMENT table also
            // removes its sqlite_sequence entry, so reapplying Up starts _Id at 1 again.
            migrationBuilder.DropTable(
                name: "RioAnalytics21");

            // RioAnalyticsDetails21 has no relations either, so moving this drop elsewhere in Down
            // changes nothing.
            migrationBuilder.DropTable(
                name: "RioAnalyticsDetails21");

            // RioAnalyticsLog21 rows still marked with Sync false are removed along with every
            // other row.
            migrationBuilder.DropTable(
                name: "RioAnalyticsLog21");

            // RioContents and RioModules share ModuleId and ParentId values, but no foreign key is
            // declared between them, so either can be dropped first.
            migrationBuilder.DropTable(
                name: "RioContents");

            // RioModules goes without affecting any other table, since nothing in this schema
            // references it.
            migrationBuilder.DropTable(
                name: "RioModules");

            // EvtaBexInfos, EvtaBexRetrive and EvtaBexs are not tied to each other in the
            // database, so these three drops can run in any order.
            migrationBuilder.DropTable(
                name: "EvtaBexInfos");

            // EvtaBexRetrive has no foreign keys, so dropping it has no effect on the remaining
            // tables.
            migrationBuilder.DropTable(
                name: "EvtaBexRetrive");

            // EvtaBexs is dropped along with every row stored under its caller-supplied Id keys.
            migrationBuilder.DropTable(
                name: "EvtaBexs");

            // DownloadPackages comes last, after Chunk is gone, so no foreign key refers to it
            // when it is dropped. Moving this drop above Chunk's would make the revert fail
            // wherever foreign keys are enforced.
            migrationBuilder.DropTable(
                name: "DownloadPackages");
        }
    }
}
