/*
 * Declares the primary key and the MCQExam foreign key on a table being created in the exam
 * migration, with constraint names for QuestionChoice.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace ObroZa.Client.Core.Data.ExamMigrations;

/// <inheritdoc />
public partial class ExamsMigration : Migration
{
    private sealed partial class EntityConfigCache
    {
        /// <summary>
        /// Works on a table whose columns are already declared; the lambdas below read its Id and
        /// MCQExamDtoId column properties.
        /// </summary>
        internal void BuildTable(CreateTableBuilder<ColumnChainSeven<OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>>> table)
        {
            table.PrimaryKey("PK_QuestionChoice", x => x.Id);
            // No onDelete argument is passed, so the migration builder's default referential
            // action applies to this link from MCQExamDtoId to MCQExam.Id.
            table.ForeignKey(
                name: "FK_QuestionChoice_MCQExam_MCQExamDtoId",
                column: x => x.MCQExamDtoId,
                principalTable: "MCQExam",
                principalColumn: "Id");
        }
    }
}
