/*
 * Adds three download-state columns to RioContents, and Down removes them again. The paired
 * snapshot records the model after Up, in which RioContents has these properties.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class DownloadMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows read as null until the client writes a value.
            migrationBuilder.AddColumn<string>(
                name: "DownloadPercent",
                table: "RioContents",
                type: "TEXT",
                nullable: true);

            // Existing rows get 0, since SQLite cannot add a NOT NULL column without a non-null
            // default.
            migrationBuilder.AddColumn<int>(
                name: "DownloadProgress",
                table: "RioContents",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "DownloadStatus",
                table: "RioContents",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards whatever download state these columns held; running Up again
            // brings them back as null or 0.
            migrationBuilder.DropColumn(
                name: "DownloadPercent",
                table: "RioContents");

            migrationBuilder.DropColumn(
                name: "DownloadProgress",
                table: "RioContents");

            migrationBuilder.DropColumn(
                name: "DownloadStatus",
                table: "RioContents");
        }
    }
}
