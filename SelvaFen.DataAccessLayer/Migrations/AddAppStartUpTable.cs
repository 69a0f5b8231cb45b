/*
 * Applies an Entity Framework Core schema change that drops ten log tables and creates one table,
 * LogEventRuns, with single-column indexes on six of its columns and one composite index. The
 * drops run first and the create follows, in the order the calls appear, when the migration is
 * applied against the database of TelmelorContext.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230116074621_AddAppStartUpTable")]
    public partial class AddAppStartUpTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every row in these ten tables is lost. If foreign keys link them, SQL Server rejects
            // dropping a table that another table still references, so the referencing tables must
            // be dropped before the tables they point to.
            migrationBuilder.DropTable(
                name: "LogDeviceEntries");

            migrationBuilder.DropTable(
                name: "LogHandshakeEntries");

            migrationBuilder.DropTable(
                name: "LogICMPEntries");

            migrationBuilder.DropTable(
                name: "LogMicrophoneEntries");

            migrationBuilder.DropTable(
                name: "LogVoteEntries");

            migrationBuilder.DropTable(
                name: "LogDeviceTypes");

            migrationBuilder.DropTable(
                name: "LogMicrophoneTypes");

            migrationBuilder.DropTable(
                name: "LogEntries");

            migrationBuilder.DropTable(
                name: "LogVoteResultTypes");

            migrationBuilder.DropTable(
                name: "LogTypes");

            // Most columns are non-nullable; only DeviceId and Metrics accept null. LocalIP's 45
            // characters fit the longest textual IPv6 address.
            migrationBuilder.CreateTable(
                name: "LogEventRuns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LocalIP = table.Column<string>(type: "nvarchar(45)", nullable: false),
                    Rid = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Token = table.Column<int>(type: "int", nullable: false),
                    Status = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DeviceId = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Metrics = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // No default value is declared for Id, so each inserted row must carry its own
                    // Guid.
                    table.PrimaryKey("PK_LogEventRuns", x => x.Id);
                });

            // The Created and Updated indexes support filtering or ordering rows by these
            // timestamps.
            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Created",
                table: "LogEventRuns",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_IsDeleted",
                table: "LogEventRuns",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Kid",
                table: "LogEventRuns",
                column: "Kid");

            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_LocalIP",
                table: "LogEventRuns",
                column: "LocalIP");

            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Rid",
                table: "LogEventRuns",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Token",
                table: "LogEventRuns",
                column: "Token");

            // The index key order is Token, Kid, Rid, LocalIP. It can serve lookups on Token
            // alone, or on Token plus the following columns in that order; a filter on Rid alone
            // cannot seek on it and relies on IX_LogEventRuns_Rid instead.
            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Token_Kid_Rid_LocalIP",
                table: "LogEventRuns",
                columns: new[] { "Token", "Kid", "Rid", "LocalIP" });

            // Updated is non-nullable, so every row needs a value at insert, even before any later
            // change.
            migrationBuilder.CreateIndex(
                name: "IX_LogEventRuns_Updated",
                table: "LogEventRuns",
                column: "Updated");
        }
    }
}
