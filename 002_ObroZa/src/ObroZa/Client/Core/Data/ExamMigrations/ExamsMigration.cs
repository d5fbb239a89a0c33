/*
 * Reverts an Entity Framework Core migration by dropping tables whose names come from
 * StringTable.juv by numeric key. One table is dropped first, then a state loop drops one table
 * per case and sets the next state.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using ObroZa.Client.Core.Components.Pages.Identity;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace ObroZa.Client.Core.Data.ExamMigrations;

public partial class ExamsMigration : Migration
{
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(name: StringTable.juv(22364));
        // The starting state decides how much of the chain runs. The transitions form one path: 0,
        // 6, 5, 1, 7, 3, 2, 4, 8. Starting at 0 drops all eight tables, while starting at 4 drops
        // one before returning.
        var approach = SubmitOtpSignUpPage.DecodeState(50);
        while (true)
        {
            switch (approach)
            {
                case 0:
                    migrationBuilder.DropTable(name: StringTable.juv(21532));
                    approach = 6;
                    break;
                case 1:
                    migrationBuilder.DropTable(name: StringTable.juv(21629));
                    approach = 7;
                    break;
                case 2:
                    migrationBuilder.DropTable(name: StringTable.juv(21613));
                    approach = 4;
                    break;
                case 3:
                    migrationBuilder.DropTable(name: StringTable.juv(21594));
                    approach = 2;
                    break;
                case 4:
                    migrationBuilder.DropTable(name: StringTable.juv(21575));
                    approach = 8;
                    break;
                case 5:
                    migrationBuilder.DropTable(name: StringTable.juv(21879));
                    approach = 1;
                    break;
                case 6:
                    migrationBuilder.DropTable(name: StringTable.juv(21856));
                    approach = 5;
                    break;
                case 7:
                    migrationBuilder.DropTable(name: StringTable.juv(21862));
                    approach = 3;
                    break;
                case 8:
                    // State 8 is the only exit from the loop.
                    return;
                default:
                    // An out-of-range state is derived again with the same call, and the loop
                    // tries again.
                    approach = SubmitOtpSignUpPage.DecodeState(50);
                    break;
            }
        }
    }
}
