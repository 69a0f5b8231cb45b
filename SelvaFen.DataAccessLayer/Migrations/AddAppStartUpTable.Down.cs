/*
 * Reverts the AddAppStartUpTable migration on SQL Server through EF Core's MigrationBuilder: it
 * drops LogEventRuns and rebuilds a logging schema with its seed rows and indexes. The only method
 * here, Down, records operations that run in the order written. Principal tables are created
 * before the tables whose foreign keys point at them, seed rows are inserted once every table
 * exists, and indexes come last. Four lookup tables (LogTypes, LogDeviceTypes, LogMicrophoneTypes,
 * LogVoteResultTypes) receive fixed rows keyed by literal GUIDs. LogEntries references LogTypes
 * and IntegrationReleases, and five detail tables reference LogEntries plus, in some cases, their
 * own lookup. Unique indexes on the lookups' Name, Abbr and Value columns are built after seeding,
 * so the seeded values must already be distinct.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace SelvaFen.DataAccessLayer.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <summary>
    /// AddAppStartUpTable migration class
    /// </summary>
    /// <seealso cref="Migration" />
    public partial class AddAppStartUpTable : Migration
    {
        #region Protected Methods

        /// <summary>
        /// Downs the specified migration builder.
        /// </summary>
        /// <param name="migrationBuilder">The migration builder.</param>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping LogEventRuns comes first and removes its rows with it. No table created
            // below references LogEventRuns, so this step does not depend on anything that
            // follows. If some other table still held a foreign key to LogEventRuns, SQL Server
            // would refuse the drop and the operations after it would not run.
            migrationBuilder.DropTable(name: "LogEventRuns");

            // LogDeviceTypes is created before LogDeviceEntries because that table's foreign key
            // needs its principal to exist. All four lookup tables share these seven non-null
            // columns: a Guid Id key, Name up to 200 characters, Abbr up to 250, an unbounded
            // Description, an IsDeleted bit and Created/Updated datetime2 stamps.
            // LogVoteResultTypes adds an eighth column, Value.
            migrationBuilder.CreateTable(
                name: "LogDeviceTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // With no clustering option given, a SQL Server primary key is clustered by
                    // default, so rows are stored in GUID order rather than in insert order.
                    table.PrimaryKey("PK_LogDeviceTypes", x => x.Id);
                });

            // Same layout as LogDeviceTypes. LogMicrophoneEntries points here through
            // LogMicrophoneTypeID with a cascading delete, so removing a type also removes every
            // microphone entry that uses it.
            migrationBuilder.CreateTable(
                name: "LogMicrophoneTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogMicrophoneTypes", x => x.Id);
                });

            // LogTypes must exist before both LogEntries and LogMicrophoneEntries are created,
            // because each of them carries a LogTypeID foreign key into this table.
            migrationBuilder.CreateTable(
                name: "LogTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogTypes", x => x.Id);
                });

            // The extra int Value column gets a unique index at the very end. With the seed rows
            // below, that means each of Value 0, 1 and 2 identifies exactly one result type.
            migrationBuilder.CreateTable(
                name: "LogVoteResultTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Value = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogVoteResultTypes", x => x.Id);
                });

            // Central entry table that every detail table below keys back to. ReleaseID is an int,
            // unlike the Guid keys elsewhere, because a foreign key column must match the type of
            // the principal column, here the int Id of IntegrationReleases.
            migrationBuilder.CreateTable(
                name: "LogEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ReleaseID = table.Column<int>(type: "int", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Entry = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Processed = table.Column<bool>(type: "bit", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogEntries", x => x.Id);
                    // IntegrationReleases must already exist with an int Id column when Down runs,
                    // or creating this constraint fails. Cascade means that deleting a release
                    // deletes its LogEntries rows, and those deletions cascade on to their
                    // LogDeviceEntries rows.
                    table.ForeignKey(
                        name: "FK_LogEntries_IntegrationReleases_ReleaseID",
                        column: x => x.ReleaseID,
                        principalTable: "IntegrationReleases",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a LogTypes row cascades here. For example, removing the Camera type
                    // deletes every LogEntries row with that LogTypeID, then the LogDeviceEntries
                    // rows under them. If any of those entries is still referenced through a
                    // NoAction key from another detail table, the whole delete fails.
                    table.ForeignKey(
                        name: "FK_LogEntries_LogTypes_LogTypeID",
                        column: x => x.LogTypeID,
                        principalTable: "LogTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Device detail rows. Its key to LogEntries is named EntryID, while the other detail
            // tables use LogEntryID. It is also the only detail table whose LogEntries key
            // cascades.
            migrationBuilder.CreateTable(
                name: "LogDeviceEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogDeviceTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogDeviceEntries", x => x.Id);
                    // Deleting a LogDeviceTypes row removes its device entries. LogDeviceEntries
                    // can be reached by cascade from LogDeviceTypes and through LogEntries, but
                    // these paths start from different tables, so SQL Server accepts both
                    // constraints.
                    table.ForeignKey(
                        name: "FK_LogDeviceEntries_LogDeviceTypes_LogDeviceTypeID",
                        column: x => x.LogDeviceTypeID,
                        principalTable: "LogDeviceTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade: deleting a LogEntries row deletes its LogDeviceEntries rows in the
                    // same statement, so device rows never block removal of their entry.
                    table.ForeignKey(
                        name: "FK_LogDeviceEntries_LogEntries_EntryID",
                        column: x => x.EntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Handshake detail rows hold LogEntryID, Kid, Rid, a Token of up to 50 characters, a
            // Timestamp kept separately from Created and Updated, and the IsDeleted flag, all
            // non-null.
            migrationBuilder.CreateTable(
                name: "LogHandshakeEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogHandshakeEntries", x => x.Id);
                    // NoAction: a LogEntries row that still has handshake rows cannot be deleted,
                    // whether directly or through the LogTypes or IntegrationReleases cascades.
                    // These rows must be removed or repointed first.
                    table.ForeignKey(
                        name: "FK_LogHandshakeEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // Column set and constraints identical to LogHandshakeEntries; only the table, key and
            // index names differ.
            migrationBuilder.CreateTable(
                name: "LogICMPEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogICMPEntries", x => x.Id);
                    // NoAction, as for handshakes, so ICMP rows also block deletion of the
                    // LogEntries row they reference.
                    table.ForeignKey(
                        name: "FK_LogICMPEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // Carries three foreign keys, to LogEntries, LogMicrophoneTypes and LogTypes, plus an
            // int MicrophoneID with no constraint, and EventDate in place of Timestamp. Nothing in
            // the schema forces its LogTypeID to equal the LogTypeID of the LogEntries row it
            // points at.
            migrationBuilder.CreateTable(
                name: "LogMicrophoneEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogMicrophoneTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EventDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    MicrophoneID = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogMicrophoneEntries", x => x.Id);
                    // This key is NoAction while the LogTypes key below cascades. Making this one
                    // Cascade as well would give LogMicrophoneEntries two cascade paths from
                    // LogTypes, one direct and one through LogEntries, and SQL Server rejects such
                    // a foreign key when it is created.
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // Deleting a microphone type removes every microphone entry that carries its
                    // Id.
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogMicrophoneTypes_LogMicrophoneTypeID",
                        column: x => x.LogMicrophoneTypeID,
                        principalTable: "LogMicrophoneTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a LogTypes row directly deletes microphone entries with that
                    // LogTypeID, whichever LogEntries row they reference.
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogTypes_LogTypeID",
                        column: x => x.LogTypeID,
                        principalTable: "LogTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Vote detail rows: ResultTypeID points into LogVoteResultTypes and MicrophoneID is a
            // plain int. Unlike the other detail tables there is no Timestamp or EventDate column.
            migrationBuilder.CreateTable(
                name: "LogVoteEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ResultTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    MicrophoneID = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogVoteEntries", x => x.Id);
                    // NoAction, so vote rows must be removed before their LogEntries row can be
                    // deleted.
                    table.ForeignKey(
                        name: "FK_LogVoteEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // Deleting a result type cascades to its votes. For example, removing the row
                    // with Value 1 deletes every vote recorded with that ResultTypeID.
                    table.ForeignKey(
                        name: "FK_LogVoteEntries_LogVoteResultTypes_ResultTypeID",
                        column: x => x.ResultTypeID,
                        principalTable: "LogVoteResultTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Seeding runs only after all tables exist and before the unique indexes, so these two
            // rows must already have distinct Name and Abbr values, or index creation below
            // throws. Each value row follows the order of the columns array: Id, Abbr, Created,
            // Description, IsDeleted, Name, Updated.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("6c372487-0436-4f32-a51d-4548642d426e"), "Connected-2023-01-13 20:36:33.695945", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9471), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9473) },
                    { new Guid("9ca64568-d4c3-4d1a-be02-9ab690321de3"), "Disconnected-2023-01-13 20:36:33.695947", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9484), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9486) }
                });

            // Four microphone types. Each Abbr is the Name, a hyphen and a fixed timestamp text,
            // which keeps Abbr distinct as long as the Names are. The longest value stays far
            // below the 250-character limit.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("49eaa00f-41bd-479d-bd6b-586e54224fe4"), "RejectRequest-2023-01-13 20:36:33.695916", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9181), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9183) },
                    { new Guid("81ff8ec6-a4c1-4633-9d69-5aa22fb21b85"), "CancelWaiting-2023-01-13 20:36:33.695918", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9194), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9196) },
                    { new Guid("bcbbc4f3-c729-42dc-ba9e-da22775ad20c"), "MicrophoneOff-2023-01-13 20:36:33.695919", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9206), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9208) },
                    { new Guid("e308ac22-5c18-4a77-9ecc-bf58c48a4c65"), "MicrophoneOn-2023-01-13 20:36:33.695921", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9223), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9224) }
                });

            // Nine log types with literal GUID Ids, so every run of Down produces the same keys.
            // Created and Updated use DateTimeKind.Local, but datetime2 stores no kind or offset.
            // AddTicks adds 100-nanosecond units: 695 ms plus 8832 ticks gives a fraction of
            // .6958832 seconds, which datetime2's default seven fractional digits keep exactly.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("2b7ad842-6b17-431f-9f52-dba4e5911c60"), "Camera-2023-01-13 20:36:33.695882", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8832), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8834) },
                    { new Guid("3f202c9f-a314-4be0-82bd-3cb8c561c667"), "Voting-2023-01-13 20:36:33.695899", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9001), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9003) },
                    { new Guid("56ed2912-4a62-4c26-a9c1-361b13406bed"), "ICMP-2023-01-13 20:36:33.695901", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9026), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9027) },
                    { new Guid("789a8667-5bd6-439c-a20b-595e03f71860"), "Integration-2023-01-13 20:36:33.695880", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8818), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8820) },
                    { new Guid("85ab3a69-a9c4-4100-8d70-3d68dedc9622"), "Handshake-2023-01-13 20:36:33.695900", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9014), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9016) },
                    { new Guid("a33a49ee-0c02-4f43-9963-e3ae8c963307"), "Device-2023-01-13 20:36:33.695867", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8800), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8802) },
                    { new Guid("a6832dcb-9de0-4138-9c9b-6fa649c009a3"), "Settings-2023-01-13 20:36:33.695883", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8844), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8845) },
                    { new Guid("c043e611-2ff7-4aba-bc68-65329dbe672a"), "NFC-2023-01-13 20:36:33.695887", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8879), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8881) },
                    { new Guid("faf81992-0b84-46b8-8bd9-4527db00e318"), "Microphone-2023-01-13 20:36:33.695886", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8866), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8868) }
                });

            // Three result types with Value 0, 1 and 2. Value comes last in both the columns array
            // and each row, giving eight items per row. The Polish Name and Description texts go
            // into nvarchar columns, which store Unicode, so characters such as ę are kept
            // regardless of collation.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("04585550-b73e-48cd-94bb-60e5ce45e53b"), "Wstrzymuje się-2023-01-13 20:36:33.695934", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9353), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9355), 2 },
                    { new Guid("64f92d58-8a25-4b66-9c3f-645031a235d3"), "Za-2023-01-13 20:36:33.695931", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9328), "Głos za", false, "Za", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9330), 0 },
                    { new Guid("8e7df762-01a4-4ea8-87be-48e3cc4866b5"), "Przeciw-2023-01-13 20:36:33.695933", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9341), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9342), 1 }
                });

            // On each entry table, single-column indexes are created for Created, Updated,
            // IsDeleted, Kid, Rid, Token and each foreign key column. Entry is nvarchar(max)
            // and is not indexed, because SQL Server cannot use such a column as an index key.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Created",
                table: "LogDeviceEntries",
                column: "Created");

            // Lets a LogEntries row find its device rows, including during the cascade from
            // LogEntries, by seeking instead of scanning. EF Core by convention creates an index
            // for each foreign key column.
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

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_LogDeviceTypeID",
                table: "LogDeviceEntries",
                column: "LogDeviceTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Rid",
                table: "LogDeviceEntries",
                column: "Rid");

            // Token is nvarchar(50), a 100-byte key, well within SQL Server's index key size
            // limit. The index is non-unique, so several rows may share a Token.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Token",
                table: "LogDeviceEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceEntries_Updated",
                table: "LogDeviceEntries",
                column: "Updated");

            // Each lookup table gets six indexes: unique Abbr, unique Name, unique Name plus Abbr,
            // and non-unique Created, IsDeleted and Updated; LogVoteResultTypes adds a seventh, on
            // Value. Abbr is nvarchar(250), so its key takes up to 500 bytes, and inserting a
            // second row with an existing Abbr fails.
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

            // Name is unique on its own as well, so two types cannot share a Name even when their
            // Abbr values differ.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Name",
                table: "LogDeviceTypes",
                column: "Name",
                unique: true);

            // Composite unique key on Name and Abbr. Its widest key is 200 + 250 characters, 900
            // bytes as nvarchar. Because Name and Abbr are each unique already, no pair of rows
            // that passes those two indexes can collide here.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Name_Abbr",
                table: "LogDeviceTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            // Created and Updated are indexed separately on each lookup table, so a range filter
            // on either column can use its own index.
            migrationBuilder.CreateIndex(
                name: "IX_LogDeviceTypes_Updated",
                table: "LogDeviceTypes",
                column: "Updated");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Created",
                table: "LogEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_IsDeleted",
                table: "LogEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Kid",
                table: "LogEntries",
                column: "Kid");

            // The cascade from LogTypes locates the matching entries through this index.
            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_LogTypeID",
                table: "LogEntries",
                column: "LogTypeID");

            // Processed is indexed only on LogEntries. As a non-null bit, every row holds 0 or 1,
            // so this index has two key values.
            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Processed",
                table: "LogEntries",
                column: "Processed");

            // The cascade from IntegrationReleases uses this index to find every entry belonging
            // to a deleted release.
            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_ReleaseID",
                table: "LogEntries",
                column: "ReleaseID");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Rid",
                table: "LogEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Token",
                table: "LogEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_Updated",
                table: "LogEntries",
                column: "Updated");

            // LogHandshakeEntries gets seven indexes: Created, IsDeleted, Kid, LogEntryID, Rid,
            // Token and Updated.
            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_Created",
                table: "LogHandshakeEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_IsDeleted",
                table: "LogHandshakeEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_Kid",
                table: "LogHandshakeEntries",
                column: "Kid");

            // Because the LogEntryID key is NoAction, SQL Server checks this table for referencing
            // rows before deleting a LogEntries row. This index lets that check seek instead of
            // scan.
            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_LogEntryID",
                table: "LogHandshakeEntries",
                column: "LogEntryID");

            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_Rid",
                table: "LogHandshakeEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_Token",
                table: "LogHandshakeEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogHandshakeEntries_Updated",
                table: "LogHandshakeEntries",
                column: "Updated");

            // Same seven indexes as for LogHandshakeEntries, with LogICMPEntries in each name.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Created",
                table: "LogICMPEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_IsDeleted",
                table: "LogICMPEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Kid",
                table: "LogICMPEntries",
                column: "Kid");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_LogEntryID",
                table: "LogICMPEntries",
                column: "LogEntryID");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Rid",
                table: "LogICMPEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Token",
                table: "LogICMPEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_Updated",
                table: "LogICMPEntries",
                column: "Updated");

            // LogMicrophoneEntries gets ten indexes: one for each of its three foreign keys, one
            // for MicrophoneID, and the six shared columns Created, IsDeleted, Kid, Rid, Token and
            // Updated.
            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Created",
                table: "LogMicrophoneEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_IsDeleted",
                table: "LogMicrophoneEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Kid",
                table: "LogMicrophoneEntries",
                column: "Kid");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogEntryID",
                table: "LogMicrophoneEntries",
                column: "LogEntryID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogMicrophoneTypeID",
                table: "LogMicrophoneEntries",
                column: "LogMicrophoneTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogTypeID",
                table: "LogMicrophoneEntries",
                column: "LogTypeID");

            // MicrophoneID has no foreign key. This index is plain and non-unique, so many rows
            // may carry the same MicrophoneID.
            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_MicrophoneID",
                table: "LogMicrophoneEntries",
                column: "MicrophoneID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Rid",
                table: "LogMicrophoneEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Token",
                table: "LogMicrophoneEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Updated",
                table: "LogMicrophoneEntries",
                column: "Updated");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Abbr",
                table: "LogMicrophoneTypes",
                column: "Abbr",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Created",
                table: "LogMicrophoneTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_IsDeleted",
                table: "LogMicrophoneTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Name",
                table: "LogMicrophoneTypes",
                column: "Name",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Name_Abbr",
                table: "LogMicrophoneTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Updated",
                table: "LogMicrophoneTypes",
                column: "Updated");

            // The nine seeded LogTypes rows have distinct Names and Abbrs, so these unique indexes
            // build without error. A seed row that reused a Name would make this step throw.
            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_Abbr",
                table: "LogTypes",
                column: "Abbr",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_Created",
                table: "LogTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_IsDeleted",
                table: "LogTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_Name",
                table: "LogTypes",
                column: "Name",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_Name_Abbr",
                table: "LogTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogTypes_Updated",
                table: "LogTypes",
                column: "Updated");

            // LogVoteEntries gets eight indexes: the six shared columns plus LogEntryID and
            // ResultTypeID.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Created",
                table: "LogVoteEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_IsDeleted",
                table: "LogVoteEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Kid",
                table: "LogVoteEntries",
                column: "Kid");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_LogEntryID",
                table: "LogVoteEntries",
                column: "LogEntryID");

            // The cascade from LogVoteResultTypes finds the votes it must delete through this
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_ResultTypeID",
                table: "LogVoteEntries",
                column: "ResultTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Rid",
                table: "LogVoteEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Token",
                table: "LogVoteEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteEntries_Updated",
                table: "LogVoteEntries",
                column: "Updated");

            // Unique Abbr for result types. The three seeded Abbr values differ, so building the
            // index succeeds.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Abbr",
                table: "LogVoteResultTypes",
                column: "Abbr",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Created",
                table: "LogVoteResultTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_IsDeleted",
                table: "LogVoteResultTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Name",
                table: "LogVoteResultTypes",
                column: "Name",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Name_Abbr",
                table: "LogVoteResultTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Updated",
                table: "LogVoteResultTypes",
                column: "Updated");

            // Value must be unique. Adding a fourth result type needs an unused Value such as 3,
            // and an insert that reuses 0, 1 or 2 fails. This is the last operation, so every
            // table and seed row exists before uniqueness on Value is enforced.
            migrationBuilder.CreateIndex(
                name: "IX_LogVoteResultTypes_Value",
                table: "LogVoteResultTypes",
                column: "Value",
                unique: true);
        }

        #endregion Protected Methods
    }
}
