using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class NewMigration : Migration
    {

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes these tables with all rows they hold. EF Core emits a plain
            // DROP TABLE, so the rollback fails if any named table is already absent. Names must
            // match the created tables exactly, including the "21" suffixes.
            migrationBuilder.DropTable(
                name: "Chunk");

            migrationBuilder.DropTable(
                name: "RioAnalytics21");

            migrationBuilder.DropTable(
                name: "RioAnalyticsDetails21");

            migrationBuilder.DropTable(
                name: "RioAnalyticsLog21");

            migrationBuilder.DropTable(
                name: "RioContents");

            migrationBuilder.DropTable(
                name: "RioModules");

            migrationBuilder.DropTable(
                name: "EvtaBexInfos");

            migrationBuilder.DropTable(
                name: "EvtaBexRetrive");

            migrationBuilder.DropTable(
                name: "EvtaBexs");

            // DownloadPackages is dropped last, after Chunk; keep this order when adding or
            // reordering drops.
            migrationBuilder.DropTable(
                name: "DownloadPackages");
        }
    }
}
