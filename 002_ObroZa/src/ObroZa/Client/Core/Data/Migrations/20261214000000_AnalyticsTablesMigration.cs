/*
 * Changes the client SQLite schema. Up lets two text columns of RioContents hold null, adds an
 * optional ProductStudentUnblockPermission flag to EvtaBexs and creates three tables:
 * KeyValuePairs and two analytics logs. Down undoes these steps in the opposite order. It drops
 * the new tables and the column, then makes the two text columns required again. EF Core runs Up
 * when the database is migrated to this point and Down when it is rolled back past it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class AnalyticsTablesMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The type stays TEXT and only nullability changes. Existing values are kept, and new
            // rows may leave downloadedFilePath null.
            migrationBuilder.AlterColumn<string>(
                name: "downloadedFilePath",
                table: "RioContents",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "TEXT");

            // Same change for the NotNull column, which accepts null from here on.
            migrationBuilder.AlterColumn<string>(
                name: "NotNull",
                table: "RioContents",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "TEXT");

            // A nullable bool stored as INTEGER, so rows already in EvtaBexs get null and need no
            // default.
            migrationBuilder.AddColumn<bool>(
                name: "ProductStudentUnblockPermission",
                table: "EvtaBexs",
                type: "INTEGER",
                nullable: true);

            // Key and Value are both required integers. Nothing here makes Key unique; only Id is
            // the key.
            migrationBuilder.CreateTable(
                name: "KeyValuePairs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Key = table.Column<int>(type: "INTEGER", nullable: false),
                    Value = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // With the Sqlite:Autoincrement annotation, Id becomes INTEGER PRIMARY KEY
                    // AUTOINCREMENT, so SQLite does not hand out the ids of deleted rows again.
                    table.PrimaryKey("PK_KeyValuePairs", x => x.Id);
                });

            // Every column except Id allows null, so a row may carry any subset of the usage
            // figures. UsageDate is a long in an INTEGER column and WatchTime a double in a REAL
            // column.
            migrationBuilder.CreateTable(
                name: "RioAnalyticsLogfordaterange21",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    apiID = table.Column<int>(type: "INTEGER", nullable: true),
                    UsageDate = table.Column<long>(type: "INTEGER", nullable: true),
                    UsageDay = table.Column<int>(type: "INTEGER", nullable: true),
                    ContentId = table.Column<int>(type: "INTEGER", nullable: true),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: true),
                    ActivationId = table.Column<int>(type: "INTEGER", nullable: true),
                    Opens = table.Column<int>(type: "INTEGER", nullable: true),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    UserId = table.Column<int>(type: "INTEGER", nullable: true),
                    WatchTime = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RioAnalyticsLogfordaterange21", x => x.Id);
                });

            // Unlike the table above, every column here except DeviceId is required. SyncId and
            // DeviceId are Guids held as TEXT, Sync is a bool held as INTEGER, and StartedAt,
            // EndedAt and SyncDate are longs.
            migrationBuilder.CreateTable(
                name: "RioAnalyticsLogforweek21",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActivationId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentId = table.Column<int>(type: "INTEGER", nullable: false),
                    ContentKey = table.Column<int>(type: "INTEGER", nullable: false),
                    StartedAt = table.Column<long>(type: "INTEGER", nullable: false),
                    EndedAt = table.Column<long>(type: "INTEGER", nullable: false),
                    WatchDurationInSeconds = table.Column<long>(type: "INTEGER", nullable: false),
                    Sync = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SyncDate = table.Column<long>(type: "INTEGER", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    UserId = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeviceName = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceIdeom = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceType = table.Column<string>(type: "TEXT", nullable: false),
                    PublicIpAddress = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RioAnalyticsLogforweek21", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new tables go first. No table in this migration references another, so the order
            // of the three drops does not matter.
            migrationBuilder.DropTable(
                name: "KeyValuePairs");

            migrationBuilder.DropTable(
                name: "RioAnalyticsLogfordaterange21");

            migrationBuilder.DropTable(
                name: "RioAnalyticsLogforweek21");

            // Dropping the column discards any unblock permission values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "ProductStudentUnblockPermission",
                table: "EvtaBexs");

            // Makes downloadedFilePath required again; the empty string becomes the column's
            // default value.
            migrationBuilder.AlterColumn<string>(
                name: "downloadedFilePath",
                table: "RioContents",
                type: "TEXT",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);

            // Same reversal for NotNull, with the same empty-string default.
            migrationBuilder.AlterColumn<string>(
                name: "NotNull",
                table: "RioContents",
                type: "TEXT",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);
        }
    }
}
