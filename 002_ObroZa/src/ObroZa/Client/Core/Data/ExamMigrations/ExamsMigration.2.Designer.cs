using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

namespace ObroZa.Client.Core.Data.ExamMigrations
{
    public partial class ExamsMigration : Migration
    {
        [Serializable]
        private sealed partial class EntityConfigCache
        {
            internal void ConfigureExamTable(
                CreateTableBuilder<ColumnChainNine<
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>,
                    OperationBuilder<AddColumnOperation>>> table)
            {
                table.PrimaryKey(StringTable.juv(46745), x => x.ExamSetId);
                table.ForeignKey(
                    name: StringTable.juv(46802),
                    column: x => new { x.ExamSectionId, x.ExamId },
                    principalTable: StringTable.juv(46624),
                    principalColumns: new[] { StringTable.juv(46982), StringTable.juv(47041) },
                    onDelete: ReferentialAction.NoAction);
                table.ForeignKey(
                    name: StringTable.juv(46869),
                    column: x => x.ExamId,
                    principalTable: StringTable.juv(46219),
                    principalColumn: StringTable.juv(46982),
                    onDelete: ReferentialAction.NoAction);
            }
        }
    }
}
