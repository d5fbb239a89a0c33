using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    /// <inheritdoc />
    public partial class UnblockCountMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
