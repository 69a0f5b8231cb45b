/*
 * Moves the database between two model states: Up goes forward and Down undoes each step in
 * reverse. Up drops a composite index on LogMicrophoneEntries and swaps the seeded
 * LogMicrophoneTypes and LogTypes rows for copies under new ids. It then creates the
 * LogICMPEntries, LogVoteResultTypes and LogVoteEntries tables, restamps the three Languages rows,
 * seeds the vote result types and builds the indexes on the new tables. Down drops the three
 * tables, removes the new seed rows, restores the earlier timestamps and rows, and recreates the
 * composite index. The steps run in order, so each seeded row is deleted before a row with the
 * same Name is inserted, and each principal table exists before the table whose foreign key points
 * at it.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Preferuj tablice wielowymiarowe od tablic tablic

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class AddMoreLLogsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drops the non-unique index that covers Token and MicrophoneID together. The target
            // model keeps only single-column indexes on those two columns. Down recreates this
            // index under the same name as its last step.
            migrationBuilder.DropIndex(
                name: "IX_LogMicrophoneEntries_Token_MicrophoneID",
                table: "LogMicrophoneEntries");

            // First of four deletes that clear the LogMicrophoneTypes seed rows by their previous
            // ids; this one is RejectRequest, as Down's reinsert shows. They must run before the
            // InsertData further down: the model puts unique indexes on Name and on Name with
            // Abbr, and the replacement rows reuse the same Name values. The model marks
            // LogMicrophoneEntries.LogMicrophoneTypeID as cascade delete, so entries pointing at
            // these ids go with them.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("0abab4aa-b499-4650-9038-4825f97cdc3f"));

            // Previous id of the CancelWaiting microphone type.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("414ee0b1-757c-400e-a07b-1dd756987ea0"));

            // Previous id of the MicrophoneOff microphone type.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("97b53900-c5bd-48ec-9d49-40754cd94487"));

            // Previous id of the MicrophoneOn microphone type, the last of the four.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("9ece0dee-33aa-4c1b-95fd-d803a5f13a17"));

            // First of nine deletes of the previous LogTypes seed rows; this one is Handshake. In
            // the model, both LogEntries and LogMicrophoneEntries reference LogTypes through
            // LogTypeID with cascade delete, so rows holding these ids are removed along with
            // them. The replacement rows inserted later carry different ids, and Name is unique
            // here as well, so every delete has to come before that insert.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("18efc9da-34cd-490a-bc34-561f13f43e34"));

            // Previous id of the Device log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("3252e4ce-d432-4177-8986-592323586949"));

            // Previous id of the Microphone log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4c22e1e8-07fc-47a8-a7e9-bde6bd2d221c"));

            // Previous id of the Voting log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("5d8c8631-e10a-429d-b0f8-d437f56f82eb"));

            // Previous id of the Integration log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("79eb3bea-7931-4e3f-aa7e-85aac18f90bf"));

            // Previous id of the Camera log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a005cd12-fead-4f8e-af1c-38f24b9f860a"));

            // Previous id of the ICMP log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ad3266d3-433d-45cf-b88f-0b66d46a275b"));

            // Previous id of the NFC log type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c11f3223-d0a5-4984-804b-b2e1952eeba0"));

            // Previous id of the Settings log type, the last of the nine; the table is now empty
            // of seed rows until the InsertData below.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d7b8da75-1fd1-4017-bc04-706d94313844"));

            // LogICMPEntries has no foreign keys, so it could be created at any point in Up. The
            // Id column has no database default, so the Guid comes from EF when the entity is
            // added. All eight columns are non-null, and Token is capped at 50 characters, so
            // longer values fail on insert.
            migrationBuilder.CreateTable(
                name: "LogICMPEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the table's only constraint; its six secondary indexes
                    // are added after the seed data.
                    table.PrimaryKey("PK_LogICMPEntries", x => x.Id);
                });

            // Created before LogVoteEntries because that table's ResultTypeID foreign key
            // references it; reversing the order would fail at constraint creation. Value is a
            // plain int whose uniqueness comes from the index added at the end of Up.
            migrationBuilder.CreateTable(
                name: "LogVoteResultTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Value = table.Column<int>(type: "int", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on the Guid Id, which the seed rows below supply explicitly.
                    table.PrimaryKey("PK_LogVoteResultTypes", x => x.Id);
                });

            // Each vote entry points at one LogEntries row and one result type. MicrophoneID is
            // stored as a plain int with no foreign key, so nothing checks it against another
            // table. The principal table LogEntries is not created in Up, so it has to exist
            // already when this step runs.
            migrationBuilder.CreateTable(
                name: "LogVoteEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MicrophoneID = table.Column<int>(type: "int", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ResultTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on Id; the two foreign keys follow.
                    table.PrimaryKey("PK_LogVoteEntries", x => x.Id);
                    // NoAction means SQL Server rejects deleting a LogEntries row while any vote
                    // entry still references it, instead of removing the vote entries.
                    table.ForeignKey(
                        name: "FK_LogVoteEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // Cascade means deleting a LogVoteResultTypes row also deletes every vote
                    // entry whose ResultTypeID holds its id.
                    table.ForeignKey(
                        name: "FK_LogVoteEntries_LogVoteResultTypes_ResultTypeID",
                        column: x => x.ResultTypeID,
                        principalTable: "LogVoteResultTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // For Languages only Created and Updated change, and the key stays 1, so an update is
            // enough and no delete and reinsert is needed. AddTicks(6384) adds 6384 ticks of 100
            // ns, that is 638.4 µs, beyond the 180 ms already in the value, and datetime2 keeps
            // that precision.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6384), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6423) });

            // Same timestamp-only update for the row with key 2.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6426), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6428) });

            // Same timestamp-only update for the row with key 3. Down writes back the earlier
            // values for all three rows.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6431), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6433) });

            // Reinserts the four microphone types under new ids. Name and Description match the
            // deleted rows, while Abbr and the timestamps differ. The rows are listed in Id order,
            // not name order, which makes no difference to the result.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("037528f2-446b-41b5-9472-d78661d86764"), "MicrophoneOn-2023-01-08 22:40:04.180730", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7312), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7314) },
                    { new Guid("1d2e52b7-0b8e-47bb-b086-6f144b7cbcb5"), "CancelWaiting-2023-01-08 22:40:04.180727", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7284), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7286) },
                    { new Guid("67ce3641-df09-4d08-972a-8ec2b96de16e"), "RejectRequest-2023-01-08 22:40:04.180717", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7265), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7268) },
                    { new Guid("f6aabde9-3fc1-4289-91ca-2ad56703b293"), "MicrophoneOff-2023-01-08 22:40:04.180728", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7298), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7300) }
                });

            // Reinserts the nine log types under new ids, in Id order. Each Abbr embeds a
            // timestamp string, so it differs from the deleted row's Abbr even where Name is the
            // same.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("078f17e9-75ca-4754-950b-a5382494593d"), "Device-2023-01-08 22:40:04.180673", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6923), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6926) },
                    { new Guid("0ab10aa2-c7f2-4150-8172-9cf2f4654756"), "Voting-2023-01-08 22:40:04.180700", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7017), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7019) },
                    { new Guid("1cd1bee5-8c9b-4996-a2c7-6a1f42ea8b57"), "Handshake-2023-01-08 22:40:04.180703", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7043), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7045) },
                    { new Guid("27ec165d-43f7-4e63-8121-482b8ab49c84"), "Microphone-2023-01-08 22:40:04.180698", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6988), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6990) },
                    { new Guid("2cd053c8-3125-41a1-a46f-106f5531f296"), "Camera-2023-01-08 22:40:04.180695", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6960), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6962) },
                    { new Guid("80ff45c4-2a76-401a-8068-f7641275da7f"), "Integration-2023-01-08 22:40:04.180693", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6944), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6946) },
                    { new Guid("b209cbd6-1fbc-4712-a21d-95ca0d44a5a1"), "ICMP-2023-01-08 22:40:04.180704", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7057), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7059) },
                    { new Guid("e8102cb1-6dc2-417a-8a7e-e9e7f3edf58d"), "NFC-2023-01-08 22:40:04.180699", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7002), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7004) },
                    { new Guid("fa45371e-397c-41e5-850c-7bd1f7ec809d"), "Settings-2023-01-08 22:40:04.180696", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6974), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6976) }
                });

            // Seeds the three vote result types with Value 0, 1 and 2. These rows go in before the
            // unique indexes are built, and the build succeeds only because Name, Abbr and Value
            // are all distinct across the three rows.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("3bbd5585-d186-4216-bae1-50ede79aa9f5"), "Przeciw-2023-01-08 22:40:04.180742", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7435), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7438), 1 },
                    { new Guid("b806e11e-c0c7-4b73-af44-f80752848c22"), "Wstrzymuje się-2023-01-08 22:40:04.180744", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7454), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7456), 2 },
                    { new Guid("e54699a7-fb33-44bc-b73b-3ca839c2612b"), "Za-2023-01-08 22:40:04.180740", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7421), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7423), 0 }
                });

            // First of six single-column, non-unique indexes on LogICMPEntries, matching the
            // HasIndex calls in the model.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Created",
                table: "LogICMPEntries",
                column: "Created");

            // Non-unique index on the IsDeleted flag.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_IsDeleted",
                table: "LogICMPEntries",
                column: "IsDeleted");

            // Non-unique index on Kid.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Kid",
                table: "LogICMPEntries",
                column: "Kid");

            // Non-unique index on Rid.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Rid",
                table: "LogICMPEntries",
                column: "Rid");

            // Non-unique index on Token, so many rows may share a Token.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Token",
                table: "LogICMPEntries",
                column: "Token");

            // Non-unique index on Updated, the last of the six for this table.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Updated",
                table: "LogICMPEntries",
                column: "Updated");

            // First of eight non-unique indexes on LogVoteEntries.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Created",
                table: "LogVoteEntries",
                column: "Created");

            // Non-unique index on the IsDeleted flag.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_IsDeleted",
                table: "LogVoteEntries",
                column: "IsDeleted");

            // Non-unique index on Kid.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Kid",
                table: "LogVoteEntries",
                column: "Kid");

            // Index on the LogEntryID foreign key, so SQL Server can find referencing vote entries
            // when it checks the NoAction rule on a LogEntries delete.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_LogEntryID",
                table: "LogVoteEntries",
                column: "LogEntryID");

            // Index on the ResultTypeID foreign key, used when a result type delete cascades to
            // its vote entries.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_ResultTypeID",
                table: "LogVoteEntries",
                column: "ResultTypeID");

            // Non-unique index on Rid.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Rid",
                table: "LogVoteEntries",
                column: "Rid");

            // Non-unique index on Token.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Token",
                table: "LogVoteEntries",
                column: "Token");

            // Non-unique index on Updated, the last one for LogVoteEntries.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Updated",
                table: "LogVoteEntries",
                column: "Updated");

            // Unique index on Abbr: a second row with the same Abbr makes its insert or update
            // fail.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Abbr",
                table: "LogVoteResultTypes",
                column: "Abbr",
                unique: true);

            // Non-unique index on Created.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Created",
                table: "LogVoteResultTypes",
                column: "Created");

            // Non-unique index on the IsDeleted flag.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_IsDeleted",
                table: "LogVoteResultTypes",
                column: "IsDeleted");

            // Unique index on Name, so names such as Za and Przeciw can each appear once.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Name",
                table: "LogVoteResultTypes",
                column: "Name",
                unique: true);

            // Unique index on the Name and Abbr pair, matching the model's two-column HasIndex.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Name_Abbr",
                table: "LogVoteResultTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            // Non-unique index on Updated.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Updated",
                table: "LogVoteResultTypes",
                column: "Updated");

            // Unique index on Value, so no two result types can share a number; the seed rows use
            // 0, 1 and 2.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Value",
                table: "LogVoteResultTypes",
                column: "Value",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // LogICMPEntries has no relations, so it can be dropped first. Dropping a table also
            // drops its indexes, so Down has no DropIndex calls for the indexes Up created.
            migrationBuilder.DropTable(
                name: "LogICMPEntries");

            // LogVoteEntries must go before LogVoteResultTypes, because SQL Server refuses to drop
            // a table that a foreign key still references.
            migrationBuilder.DropTable(
                name: "LogVoteEntries");

            // Dropping this table removes the seeded vote result types with it.
            migrationBuilder.DropTable(
                name: "LogVoteResultTypes");

            // First of four deletes of the new microphone types; this one is MicrophoneOn. They
            // must run before the earlier rows are reinserted, because Name is unique and the
            // earlier rows reuse the same names.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("037528f2-446b-41b5-9472-d78661d86764"));

            // New id of CancelWaiting.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("1d2e52b7-0b8e-47bb-b086-6f144b7cbcb5"));

            // New id of RejectRequest.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("67ce3641-df09-4d08-972a-8ec2b96de16e"));

            // New id of MicrophoneOff.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("f6aabde9-3fc1-4289-91ca-2ad56703b293"));

            // First of nine deletes of the new LogTypes rows; this one is Device. Under the
            // model's cascade rule, log entries that reference these ids are removed too.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("078f17e9-75ca-4754-950b-a5382494593d"));

            // New id of Voting.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("0ab10aa2-c7f2-4150-8172-9cf2f4654756"));

            // New id of Handshake.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1cd1bee5-8c9b-4996-a2c7-6a1f42ea8b57"));

            // New id of Microphone.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("27ec165d-43f7-4e63-8121-482b8ab49c84"));

            // New id of Camera.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2cd053c8-3125-41a1-a46f-106f5531f296"));

            // New id of Integration.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("80ff45c4-2a76-401a-8068-f7641275da7f"));

            // New id of ICMP.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("b209cbd6-1fbc-4712-a21d-95ca0d44a5a1"));

            // New id of NFC.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e8102cb1-6dc2-417a-8a7e-e9e7f3edf58d"));

            // New id of Settings, the last of the nine.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("fa45371e-397c-41e5-850c-7bd1f7ec809d"));

            // Restores the earlier Created and Updated values for the Languages row with key 1;
            // only these two columns are touched.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5224), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5263) });

            // Earlier timestamps for the row with key 2.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5269), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5272) });

            // Earlier timestamps for the row with key 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5275), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5278) });

            // Puts back the four earlier microphone types with the same ids that Up deleted, so a
            // later Up finds and removes exactly these rows.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("0abab4aa-b499-4650-9038-4825f97cdc3f"), "RejectRequest-2023-01-08 22:05:52.299616", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6200), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6203) },
                    { new Guid("414ee0b1-757c-400e-a07b-1dd756987ea0"), "CancelWaiting-2023-01-08 22:05:52.299621", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6224), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6228) },
                    { new Guid("97b53900-c5bd-48ec-9d49-40754cd94487"), "MicrophoneOff-2023-01-08 22:05:52.299623", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6247), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6249) },
                    { new Guid("9ece0dee-33aa-4c1b-95fd-d803a5f13a17"), "MicrophoneOn-2023-01-08 22:05:52.299625", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6268), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6271) }
                });

            // Puts back the nine earlier log types with the ids Up deletes, giving the model state
            // before this migration again.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("18efc9da-34cd-490a-bc34-561f13f43e34"), "Handshake-2023-01-08 22:05:52.299587", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5888), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5892) },
                    { new Guid("3252e4ce-d432-4177-8986-592323586949"), "Device-2023-01-08 22:05:52.299560", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5719), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5723) },
                    { new Guid("4c22e1e8-07fc-47a8-a7e9-bde6bd2d221c"), "Microphone-2023-01-08 22:05:52.299580", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5815), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5818) },
                    { new Guid("5d8c8631-e10a-429d-b0f8-d437f56f82eb"), "Voting-2023-01-08 22:05:52.299584", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5854), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5857) },
                    { new Guid("79eb3bea-7931-4e3f-aa7e-85aac18f90bf"), "Integration-2023-01-08 22:05:52.299573", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5752), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5754) },
                    { new Guid("a005cd12-fead-4f8e-af1c-38f24b9f860a"), "Camera-2023-01-08 22:05:52.299576", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5774), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5777) },
                    { new Guid("ad3266d3-433d-45cf-b88f-0b66d46a275b"), "ICMP-2023-01-08 22:05:52.299589", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5910), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5913) },
                    { new Guid("c11f3223-d0a5-4984-804b-b2e1952eeba0"), "NFC-2023-01-08 22:05:52.299582", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5834), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5837) },
                    { new Guid("d7b8da75-1fd1-4017-bc04-706d94313844"), "Settings-2023-01-08 22:05:52.299578", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5794), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5797) }
                });

            // Recreates the composite index that Up dropped, with the same name and, like before,
            // without a unique flag, so Token and MicrophoneID pairs may repeat.
            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Token_MicrophoneID",
                table: "LogMicrophoneEntries",
                columns: new[] { "Token", "MicrophoneID" });
        }
    }
}
