#pragma warning disable MA0048
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ObroZa.Client.Core.Data;

#nullable disable
#pragma warning restore MA0048

#pragma warning disable MA0048

#pragma warning restore MA0048
