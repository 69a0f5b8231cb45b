/*
 * Adds a device-log lookup table and a device-log entry table, and gives every seeded row in
 * LogMicrophoneTypes, LogTypes and LogVoteResultTypes a new Id. Up runs in a fixed order: it
 * deletes the old seed rows, creates the two tables with the principal table first, rewrites the
 * Languages timestamps, inserts the new seeds and then builds the indexes. Down reverses this: it
 * drops the new tables first, then swaps the seed rows back to their earlier Ids and values. The
 * new seed rows use the same Ids and values as the HasData entries in this class's
 * BuildTargetModel, which describes the model Up must leave behind.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class AddLogDeviceTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old seed rows must be deleted before the inserts further down. The new rows
            // reuse the same Name values, and the target model puts unique indexes on Name and on
            // Name plus Abbr, so inserting first would collide. For example, this row and the one
            // inserted later both carry the Name MicrophoneOn, as the InsertData in Down shows for
            // this Id.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("02bab0d9-624f-4904-ab53-7c8e137be4a2"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("a170f3ad-c766-40b1-b59d-010952ba5b4f"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("b61111ee-68e9-4cde-af94-8bd61a410910"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("cff79d82-47d9-4c90-a262-a9708812dacc"));

            // Removes the nine old LogTypes rows one Id at a time. The target model declares
            // LogEntries.LogTypeID and LogMicrophoneEntries.LogTypeID as required cascade-delete
            // keys to this table. If the live constraints match that model, log rows still
            // pointing at an old Id are deleted with it, because the replacement rows get
            // different Ids.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("04ca391e-8942-4dd1-8f0d-fbc54f19502d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("061bb6ba-964c-4241-8ace-219d12143efa"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1f7286c3-2e8c-4dc1-92aa-0975d01ad88e"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4c57b5a3-13e2-4601-991a-634a17b5b156"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("7cd68e4d-12bf-4e56-b650-2b6b229803bc"));

            // These deletes run in Id order, not by Name; their order among themselves has no
            // effect, since none of these rows refers to another.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("8bfef0a4-6e01-4a33-814f-40772111604a"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e402250b-26df-498c-83aa-17c2ec5e3728"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e5cf3a87-ab37-4639-9634-2e0f517724a0"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f428d87d-2b4f-47bb-be73-955f8f8afb88"));

            // Three old vote result rows. Besides Name, the target model makes Value unique, and
            // the replacements inserted later reuse Values 0, 1 and 2. That is a second reason
            // these deletes must precede that insert. LogVoteEntries.ResultTypeID is declared
            // cascade in the target model, so vote entries tied to these Ids face the same
            // removal.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("1eca51ab-ef53-4bca-9de6-ab43d3867d7f"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("a668f60f-bbfa-40cc-b028-21947dfc5540"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("d7081320-4428-4ad3-a82b-9cff67ed6a21"));

            // LogDeviceTypes is created before LogDeviceEntries because the latter's foreign key
            // names it as principal, and SQL Server rejects a foreign key to a table that does not
            // exist yet. Id has no database default, so every insert must supply the Guid. The
            // target model marks it ValueGeneratedOnAdd, so EF Core fills it on the client when
            // rows are added through the context.
            migrationBuilder.CreateTable(
                name: "LogDeviceTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // Unless stated otherwise, SQL Server makes this primary key the clustered
                    // index, so lookups by Id need no extra index.
                    table.PrimaryKey("PK_LogDeviceTypes", x => x.Id);
                });

            // Each row records a Timestamp and links to one device type and one LogEntries row
            // through two required Guid keys. All ten columns are non-nullable, so an insert must
            // also give Token (at most 50 characters), Rid and Kid, plus the Created, Updated and
            // IsDeleted columns shared by each log table in the target model.
            migrationBuilder.CreateTable(
                name: "LogDeviceEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LogDeviceTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogDeviceEntries", x => x.Id);
                    // Cascade means deleting a LogDeviceTypes row deletes every device entry that
                    // uses it, matching DeleteBehavior.Cascade on the LogDeviceType navigation in
                    // the target model.
                    table.ForeignKey(
                        name: "FK_LogDeviceEntries_LogDeviceTypes_LogDeviceTypeID",
                        column: x => x.LogDeviceTypeID,
                        principalTable: "LogDeviceTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A second cascade path runs from LogEntries, so removing a log entry removes
                    // its device entries too. This key is named EntryID, while the handshake,
                    // ICMP, microphone and vote tables use LogEntryID, and those four use NoAction
                    // rather than Cascade toward LogEntries.
                    table.ForeignKey(
                        name: "FK_LogDeviceEntries_LogEntries_EntryID",
                        column: x => x.EntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The target model's seeded Created and Updated values for Languages rows 1 to 3
            // differ from the ones Down writes back, so the rows are updated in place. Only these
            // two columns change; Culture, Name and the rest are left as stored.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3686), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3726) });

            // Language rows are addressed by their int Id, which the target model seeds explicitly
            // even though it declares Id an identity column starting at 1 with step 1.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3729), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3731) });

            // These values carry DateTimeKind.Local, but a datetime2 column stores no kind or
            // offset, so reading them back yields only the wall-clock value.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3733), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3735) });

            // Device types are seeded after the table exists but before its unique indexes are
            // built. The two rows must already satisfy uniqueness on Name, Abbr and Name plus
            // Abbr, or the index creation below fails; Connected and Disconnected differ in both
            // columns.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("74296e95-90d7-4aab-b296-6169611fc988"), "Disconnected-2023-01-09 08:52:38.161462", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4630), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4632) },
                    { new Guid("e011d443-23a6-4443-bde6-19bb0e334e44"), "Connected-2023-01-09 08:52:38.161460", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4618), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4619) }
                });

            // Reuses the four Names deleted at the top of Up with new Ids and new Abbr text. Abbr
            // holds the Name followed by a timestamp string, so old and new Abbr values differ
            // even where Name is equal. The rows are listed in Id order, which has no effect on
            // the stored data.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("4c87d4af-ff36-47b6-bc35-e4266384886b"), "MicrophoneOn-2023-01-09 08:52:38.161439", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4401), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4403) },
                    { new Guid("7ccc7adb-fbe5-4cf6-80b8-2573a39e4351"), "CancelWaiting-2023-01-09 08:52:38.161437", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4378), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4380) },
                    { new Guid("aefcdf29-2dcb-417d-82eb-081f55e51498"), "MicrophoneOff-2023-01-09 08:52:38.161438", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4390), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4391) },
                    { new Guid("fd24ca40-e842-4349-80c0-87888ad2f8a1"), "RejectRequest-2023-01-09 08:52:38.161435", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4366), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4368) }
                });

            // Nine log types go in under new Ids. Anything that refers to a log type by a fixed
            // Guid must use these Ids after Up and the old ones after Down, since the two
            // directions swap them.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("0b9d2d57-97c6-4d68-8ebb-a8b296168df9"), "Integration-2023-01-09 08:52:38.161404", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4053), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4055) },
                    { new Guid("15271c3a-cea0-4d88-b3dc-1503a98c446f"), "Camera-2023-01-09 08:52:38.161405", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4065), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4067) },
                    { new Guid("56fe0485-1ceb-41e1-bc94-877453bcd604"), "Settings-2023-01-09 08:52:38.161407", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4077), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4079) },
                    { new Guid("5f83bba9-2de2-483c-8425-cbe09f62dd24"), "Device-2023-01-09 08:52:38.161393", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4036), "Logs of device", false, "Device", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4038) },
                    { new Guid("76ee6e95-5fc3-4a51-b74d-36ec4c6bf9ef"), "NFC-2023-01-09 08:52:38.161415", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4161), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4163) },
                    { new Guid("b49ab914-c453-4ba4-b3a4-97796bc66992"), "Microphone-2023-01-09 08:52:38.161408", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4089), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4091) },
                    { new Guid("d3353bd8-8680-4e6f-ad8d-3dd6fcbe66e7"), "Handshake-2023-01-09 08:52:38.161418", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4195), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4196) },
                    { new Guid("e8a9b8ac-f179-4ebb-9382-c79b8355279a"), "Voting-2023-01-09 08:52:38.161416", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4173), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4175) },
                    { new Guid("ed75c11d-e96f-4ada-bbaa-2032fe3475f2"), "ICMP-2023-01-09 08:52:38.161419", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4206), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4208) }
                });

            // Value is each result's unique int code, 0, 1 and 2 here; the non-ASCII Name and
            // Description text is kept as written, since nvarchar stores Unicode.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("19076a6b-a740-44bf-966e-0ebf6363e5a3"), "Przeciw-2023-01-09 08:52:38.161450", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4514), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4516), 1 },
                    { new Guid("658fc720-c3f5-4447-814d-8f31cb1a707a"), "Za-2023-01-09 08:52:38.161448", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4501), "Głos za", false, "Za", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4502), 0 },
                    { new Guid("8d253a0b-2fae-41db-940c-ee67c1282798"), "Wstrzymuje się-2023-01-09 08:52:38.161452", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4530), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4532), 2 }
                });

            // Every index on LogDeviceEntries is non-unique, so many entries may share a creation
            // time, type, token, Rid or Kid. Building them after the seed inserts costs nothing
            // here, since this table gets no seed rows.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Created",
                table: "LogDeviceEntries",
                column: "Created");

            // SQL Server does not index foreign key columns by itself. Without this index,
            // deleting a LogEntries row would scan this table to find the device entries to
            // cascade.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_EntryID",
                table: "LogDeviceEntries",
                column: "EntryID");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_IsDeleted",
                table: "LogDeviceEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Kid",
                table: "LogDeviceEntries",
                column: "Kid");

            // The cascade from LogDeviceTypes finds its dependent rows through this index in the
            // same way.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_LogDeviceTypeID",
                table: "LogDeviceEntries",
                column: "LogDeviceTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Rid",
                table: "LogDeviceEntries",
                column: "Rid");

            // Token is nvarchar(50), small enough to be an index key; an nvarchar(max) column
            // could not be indexed like this.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Token",
                table: "LogDeviceEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Updated",
                table: "LogDeviceEntries",
                column: "Updated");

            // The database itself rejects a second device type with the same Abbr, whatever path
            // the insert takes.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Abbr",
                table: "LogDeviceTypes",
                column: "Abbr",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Created",
                table: "LogDeviceTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_IsDeleted",
                table: "LogDeviceTypes",
                column: "IsDeleted");

            // Name is unique on its own as well, so it alone identifies a device type.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Name",
                table: "LogDeviceTypes",
                column: "Name",
                unique: true);

            // Mirrors the target model's unique index on Name and Abbr; since Name is unique by
            // itself, any row that passes the index above also passes this one.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Name_Abbr",
                table: "LogDeviceTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            // Created, IsDeleted and Updated get plain indexes here, as on each table in the
            // target model.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Updated",
                table: "LogDeviceTypes",
                column: "Updated");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // LogDeviceEntries is dropped first because its foreign key refers to LogDeviceTypes,
            // and SQL Server will not drop a table another table's foreign key still references.
            // Dropping a table also removes its indexes and constraints, so Down needs no
            // DropIndex calls. All device log rows are lost here.
            migrationBuilder.DropTable(
                name: "LogDeviceEntries");

            // Only LogDeviceEntries points at LogDeviceTypes in the target model, so once that
            // table is gone this drop can go through.
            migrationBuilder.DropTable(
                name: "LogDeviceTypes");

            // The seed swap mirrors Up: rows with the new Ids are deleted before the old-Id rows
            // are inserted at the end, again because Name, Abbr and Value are unique. If the live
            // keys cascade as the target model declares, log rows pointing at a new Id are removed
            // too.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("4c87d4af-ff36-47b6-bc35-e4266384886b"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("7ccc7adb-fbe5-4cf6-80b8-2573a39e4351"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("aefcdf29-2dcb-417d-82eb-081f55e51498"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("fd24ca40-e842-4349-80c0-87888ad2f8a1"));

            // These are the LogTypes Ids Up inserted; after Down, the Ids Up deleted are back in
            // their place.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("0b9d2d57-97c6-4d68-8ebb-a8b296168df9"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("15271c3a-cea0-4d88-b3dc-1503a98c446f"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("56fe0485-1ceb-41e1-bc94-877453bcd604"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("5f83bba9-2de2-483c-8425-cbe09f62dd24"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("76ee6e95-5fc3-4a51-b74d-36ec4c6bf9ef"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("b49ab914-c453-4ba4-b3a4-97796bc66992"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d3353bd8-8680-4e6f-ad8d-3dd6fcbe66e7"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e8a9b8ac-f179-4ebb-9382-c79b8355279a"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ed75c11d-e96f-4ada-bbaa-2032fe3475f2"));

            // Freeing Values 0, 1 and 2 lets the reinserted vote result rows take those Values
            // again under the unique index.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("19076a6b-a740-44bf-966e-0ebf6363e5a3"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("658fc720-c3f5-4447-814d-8f31cb1a707a"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("8d253a0b-2fae-41db-940c-ee67c1282798"));

            // Restores the Created and Updated values the three Languages rows held before Up ran;
            // other Language columns stay untouched.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(8967), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9019) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9024), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9028) });

            // Down touches no Languages row beyond Ids 1 to 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9032), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9036) });

            // Reinserts the four microphone types under the Ids Up deleted, each with its own Abbr
            // text and timestamps. Running Down and then Up again leaves the same seed rows as
            // running Up once.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("02bab0d9-624f-4904-ab53-7c8e137be4a2"), "MicrophoneOn-2023-01-08 22:58:06.942009", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(106), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(110) },
                    { new Guid("a170f3ad-c766-40b1-b59d-010952ba5b4f"), "CancelWaiting-2023-01-08 22:58:06.942004", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(57), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(60) },
                    { new Guid("b61111ee-68e9-4cde-af94-8bd61a410910"), "MicrophoneOff-2023-01-08 22:58:06.942006", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(82), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(85) },
                    { new Guid("cff79d82-47d9-4c90-a262-a9708812dacc"), "RejectRequest-2023-01-08 22:58:06.942000", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(34), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(37) }
                });

            // The nine log types return under their previous Ids; their Names match the rows just
            // deleted, which is why those deletes had to run first.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("04ca391e-8942-4dd1-8f0d-fbc54f19502d"), "Device-2023-01-08 22:58:06.941941", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9531), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9536) },
                    { new Guid("061bb6ba-964c-4241-8ace-219d12143efa"), "Settings-2023-01-08 22:58:06.941967", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9692), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9696) },
                    { new Guid("1f7286c3-2e8c-4dc1-92aa-0975d01ad88e"), "Handshake-2023-01-08 22:58:06.941979", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9807), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9810) },
                    { new Guid("4c57b5a3-13e2-4601-991a-634a17b5b156"), "NFC-2023-01-08 22:58:06.941972", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9741), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9745) },
                    { new Guid("7cd68e4d-12bf-4e56-b650-2b6b229803bc"), "Voting-2023-01-08 22:58:06.941975", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9766), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9769) },
                    { new Guid("8bfef0a4-6e01-4a33-814f-40772111604a"), "Camera-2023-01-08 22:58:06.941964", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9667), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9670) },
                    { new Guid("e402250b-26df-498c-83aa-17c2ec5e3728"), "Integration-2023-01-08 22:58:06.941961", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9638), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9642) },
                    { new Guid("e5cf3a87-ab37-4639-9634-2e0f517724a0"), "Microphone-2023-01-08 22:58:06.941970", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9717), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9721) },
                    { new Guid("f428d87d-2b4f-47bb-be73-955f8f8afb88"), "ICMP-2023-01-08 22:58:06.941981", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9832), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9836) }
                });

            // Last step of Down: the three vote result types return with Values 0, 1 and 2 and the
            // Ids Up removed at its start.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("1eca51ab-ef53-4bca-9de6-ab43d3867d7f"), "Przeciw-2023-01-08 22:58:06.942028", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(300), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(303), 1 },
                    { new Guid("a668f60f-bbfa-40cc-b028-21947dfc5540"), "Za-2023-01-08 22:58:06.942025", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(276), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(279), 0 },
                    { new Guid("d7081320-4428-4ad3-a82b-9cff67ed6a21"), "Wstrzymuje się-2023-01-08 22:58:06.942031", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(334), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(338), 2 }
                });
        }
    }
}
