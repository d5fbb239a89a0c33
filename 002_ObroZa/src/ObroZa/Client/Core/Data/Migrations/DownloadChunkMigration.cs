/*
 * Entity Framework Core migration that renames the Chunk table's foreign key column from
 * DownloadPackageDtoId to DownloadPackageId, together with its index. Up drops the constraint
 * first, renames the column and index, then re-creates the constraint with cascade delete. Down
 * reverses those steps in the same order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class DownloadChunkMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint refers to the old column name, so it is dropped before the rename and
            // re-created once the rename is done.
            migrationBuilder.DropForeignKey(
                name: "FK_Chunk_DownloadPackages_DownloadPackageDtoId",
                table: "Chunk");

            migrationBuilder.RenameColumn(
                name: "DownloadPackageDtoId",
                table: "Chunk",
                newName: "DownloadPackageId");

            migrationBuilder.RenameIndex(
                name: "IX_Chunk_DownloadPackageDtoId",
                table: "Chunk",
                newName: "IX_Chunk_DownloadPackageId");

            // With cascade delete, removing a DownloadPackages row also deletes its Chunk rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Chunk_DownloadPackages_DownloadPackageId",
                table: "Chunk",
                column: "DownloadPackageId",
                principalTable: "DownloadPackages",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Chunk_DownloadPackages_DownloadPackageId",
                table: "Chunk");

            migrationBuilder.RenameColumn(
                name: "DownloadPackageId",
                table: "Chunk",
                newName: "DownloadPackageDtoId");

            migrationBuilder.RenameIndex(
                name: "IX_Chunk_DownloadPackageId",
                table: "Chunk",
                newName: "IX_Chunk_DownloadPackageDtoId");

            // No onDelete is given here, so after a rollback the key uses the builder's default
            // action rather than cascade.
            migrationBuilder.AddForeignKey(
                name: "FK_Chunk_DownloadPackages_DownloadPackageDtoId",
                table: "Chunk",
                column: "DownloadPackageDtoId",
                principalTable: "DownloadPackages",
                principalColumn: "Id");
        }
    }
}
