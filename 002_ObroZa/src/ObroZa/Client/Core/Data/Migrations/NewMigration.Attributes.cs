using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ObroZa.Client.Core.Data.Migrations
{
    [DbContext(typeof(ClientAppDbContext))]
    [Migration("20240703105913_NewMigration")]
    public partial class NewMigration : Migration
    {
    }
}
