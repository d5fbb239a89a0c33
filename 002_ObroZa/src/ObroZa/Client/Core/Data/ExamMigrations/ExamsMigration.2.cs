using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.ExamMigrations
{
    /// <inheritdoc />
    public partial class ExamsMigration : Migration
    {
        
    }
}
