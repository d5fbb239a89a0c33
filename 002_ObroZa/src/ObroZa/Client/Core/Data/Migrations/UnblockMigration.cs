/*
 * Adds two nullable integer columns for student unblock counts to the EvtaBexs table when applied,
 * and drops both when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class UnblockMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table get null instead of needing a default value.
            migrationBuilder.AddColumn<int>(
                name: "SerialKeyStudentUnblockCount",
                table: "EvtaBexs",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SerialKeyStudentUnblockCountConsumed",
                table: "EvtaBexs",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored counts; applying Up again restores the columns but
            // leaves them null.
            migrationBuilder.DropColumn(
                name: "SerialKeyStudentUnblockCount",
                table: "EvtaBexs");

            migrationBuilder.DropColumn(
                name: "SerialKeyStudentUnblockCountConsumed",
                table: "EvtaBexs");
        }
    }
}
