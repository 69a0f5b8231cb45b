/*
 * Moves the database one schema step forward or back. Up deletes the old seed rows of
 * LogDeviceTypes, LogMicrophoneTypes, LogTypes and LogVoteResultTypes, creates ResourceTypes,
 * rewrites Created and Updated on the three seeded Languages rows, inserts replacement seed rows
 * under new Guid keys, and then indexes the new table. Down drops ResourceTypes and restores the
 * earlier seed rows and Languages timestamps. BuildTargetModel describes the whole EF Core model
 * as it stands once Up has run. In both directions every delete of a type row comes before the
 * insert that reuses its Name or Value, so the unique indexes on those columns never see two rows
 * with the same key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to TelmelorContext, so EF applies it only when
    /// migrating that context. The Migration attribute gives the id that EF sorts migrations by and
    /// records in its history table once Up succeeds. Changing the id would make EF treat the
    /// migration as new and run Up again on a database that already has ResourceTypes, and
    /// CreateTable would then fail.
    /// </summary>
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230113083407_AddResourceTypeTable")]
    public class AddResourceTypeTable : Migration
    {
        /// <summary>
        /// Works in four phases: delete the old seed rows, create ResourceTypes, refresh the
        /// Languages timestamps and insert the new seed rows, then index the new table. The deletes
        /// must come first because the model gives Name a unique index on every type table, and
        /// Value one on LogVoteResultTypes. Inserting the new Connected row while the old one still
        /// existed would violate the Name index, even though the two Abbr values differ.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Removes the two LogDeviceTypes seed rows by primary key; each DeleteData matches
            // exactly one Id. The model declares LogDeviceEntries.LogDeviceTypeID with cascade
            // delete. If the database constraint follows it, any device entries pointing at these
            // Ids are deleted with them, and they are not reattached to the replacement rows
            // inserted later.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("1eb06017-5f5a-4f2b-88eb-8ef74943b8c7"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("b1736b38-8330-419a-9229-135d5fe5d50f"));

            // The four LogMicrophoneTypes seed rows go next. In the model,
            // LogMicrophoneEntries.LogMicrophoneTypeID cascades on delete, so microphone entries
            // that reference these Ids are removed along with them when the database constraint
            // matches the model.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("0180304b-b017-478b-bdc1-e06a58a83575"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("11e6a82d-0153-4fcf-ac8d-9820c99a2771"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("a5fc2140-7e11-4cd2-99ef-d2266322bf30"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("f27d8c17-2810-44b2-bfb2-1ca37549e2bb"));

            // All nine LogTypes seed rows are removed. In the model, LogEntries.LogTypeID and
            // LogMicrophoneEntries.LogTypeID both cascade, and LogEntries rows cascade on to
            // LogDeviceEntries through EntryID. Handshake, ICMP, microphone and vote entries refer
            // to LogEntries with NoAction, so the database does not delete them itself. Any such
            // reference that survives the cascade makes this delete raise an error and stops Up.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("24eac272-6a07-4346-a2cf-ac886be47540"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2cefe8b3-2da2-4c02-9535-adf8f986c581"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("68628a23-99b5-438b-bf5a-c750fa549d26"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("88ecb444-6f68-464f-8803-5d72ecc47d96"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a2492cf0-d266-4eaa-8eae-a962fcbd7caf"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a8f146e4-daa5-40ef-bdf8-d6b473177289"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c44d9325-9e2c-4185-a2c4-68b9a720902e"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c5122a30-898f-4a45-b8ad-db6c3ff943d4"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("da3d331c-a802-4275-86b5-b2e8a1f6d88d"));

            // The three LogVoteResultTypes rows are removed before their replacements because this
            // table also has a unique index on Value, and the replacements reuse Values 0, 1 and
            // 2. LogVoteEntries.ResultTypeID cascades in the model, so votes that point at these
            // old Ids go with them.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("4df81821-4e79-45a9-84ef-61abdc71251c"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("ac970085-bcd5-4025-beb0-4e53921542b9"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("d4fb30de-7f60-46a6-aed3-790c35038974"));

            // Creates ResourceTypes with the six columns and types that the ResourceType entity
            // declares in BuildTargetModel; both describe the same table. Every column is NOT
            // NULL, including Description as nvarchar(max), so an insert must supply all six. Id
            // has no database default, so each insert must carry a Guid. EF supplies one on the
            // client for a Guid key marked ValueGeneratedOnAdd when the entity's Id is still
            // empty.
            migrationBuilder.CreateTable(
                name: "ResourceTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // Makes Id the primary key under the constraint name PK_ResourceTypes, so two
                    // rows can never share an Id. DropTable in Down removes this constraint
                    // together with the table.
                    table.PrimaryKey("PK_ResourceTypes", x => x.Id);
                });

            // Rewrites only Created and Updated on the three seeded Languages rows, keyed by their
            // int Ids 1 to 3, so that the stored values equal the HasData values in
            // BuildTargetModel; Culture, Name and the other columns are left unchanged. The two
            // arrays pair by position: the first value goes to Created, the second to Updated.
            // AddTicks adds 100-nanosecond units past the millisecond, so 546 ms plus 1539 ticks
            // gives 546.1539 ms. datetime2's default seven fractional digits keep all of it.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1539), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1582) });

            // Row 2 follows the same pattern. Its Updated is 1587 − 1585 = 2 ticks, or 200 ns,
            // after its Created. DateTimeKind.Local is not stored, because datetime2 holds no zone
            // or offset.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1585), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1587) });

            // Row 3 is the last seeded language. Its values must stay equal to the Id 3 entry in
            // the Language HasData block below, or the database and the model disagree on this
            // row.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1589), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1591) });

            // Inserts the two replacement LogDeviceTypes rows. The values in each row follow the
            // columns array by position, so reordering the columns without reordering every row
            // would, for example, put Description text into Abbr. Name is still Connected or
            // Disconnected, but Id is new. Abbr is the Name followed by a hyphen and a timestamp
            // string, which keeps it distinct from the deleted row's Abbr under the unique Abbr
            // index and well inside the 250-character limit.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("55d0a23d-5575-4a70-8d2f-c98c9fdc0526"), "Disconnected-2023-01-13 09:34:06.546248", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2488), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2490) },
                    { new Guid("eb213c39-b5e7-48c0-90cd-f1602d7e5458"), "Connected-2023-01-13 09:34:06.546246", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2474), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2475) }
                });

            // Four replacement LogMicrophoneTypes rows, listed by ascending Id rather than in the
            // order HasData uses; the order does not change which values are stored. Each row's
            // Id, Abbr, Created and Updated equal the HasData entry with the same Name in
            // BuildTargetModel.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("373ab119-1c94-4687-a611-78eadc00a451"), "CancelWaiting-2023-01-13 09:34:06.546221", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2220), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2221) },
                    { new Guid("bcb0cca3-a0a2-471a-8da2-776818252401"), "MicrophoneOn-2023-01-13 09:34:06.546223", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2243), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2244) },
                    { new Guid("c6690e31-faa1-4a04-ab20-6af11b1f668c"), "RejectRequest-2023-01-13 09:34:06.546219", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2208), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2209) },
                    { new Guid("eaa2696b-f8ce-4bb5-b138-a0dab7552b15"), "MicrophoneOff-2023-01-13 09:34:06.546222", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2231), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2233) }
                });

            // Nine replacement LogTypes rows, one for each Name from Device to ICMP. Each Name,
            // each Abbr and each (Name, Abbr) pair must be unique; the matching old rows were
            // deleted at the start of Up, so the reused Names no longer collide. From here on the
            // old Guids no longer exist, so any lookup of these types by Id must use the new ones,
            // while lookups by Name still find a row.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("09d5edb1-24eb-4759-9381-85ce2f6537b7"), "Camera-2023-01-13 09:34:06.546194", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1950), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1952) },
                    { new Guid("207de7ee-bc6a-4965-a8ba-06504c691d48"), "Integration-2023-01-13 09:34:06.546192", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1936), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1937) },
                    { new Guid("27e2a630-7406-4510-a11b-a32d6693c1ff"), "NFC-2023-01-13 09:34:06.546197", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1986), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1988) },
                    { new Guid("4a305a72-98be-4112-b665-ad5949318041"), "Microphone-2023-01-13 09:34:06.546196", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1974), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1976) },
                    { new Guid("63101bf2-d011-49e2-b523-ed55ed1b3381"), "Device-2023-01-13 09:34:06.546180", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1902), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1904) },
                    { new Guid("944fdba3-1906-4a22-b6b7-44e015b3f935"), "Voting-2023-01-13 09:34:06.546199", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2063), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2065) },
                    { new Guid("c38a891f-a42b-45f3-b0a3-07e9ba3668e1"), "Handshake-2023-01-13 09:34:06.546206", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2076), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2078) },
                    { new Guid("cc0c7edc-5435-4630-8df5-bf79293ba27b"), "Settings-2023-01-13 09:34:06.546195", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1962), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1964) },
                    { new Guid("fbb302e2-9b09-4ec3-9277-72092506d054"), "ICMP-2023-01-13 09:34:06.546208", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2088), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2090) }
                });

            // Three replacement LogVoteResultTypes rows with an extra Value column that is unique
            // in the model: Za is 0, Przeciw is 1 and Wstrzymuje się is 2. The strings contain
            // non-ASCII letters such as ę and ł. The nvarchar columns store them as Unicode, and
            // EF's SQL Server provider writes them as N-prefixed literals.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("19aa176c-0946-4f7c-b792-984f30d752aa"), "Wstrzymuje się-2023-01-13 09:34:06.546237", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2385), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2387), 2 },
                    { new Guid("2f63b780-cbfe-400e-a6e4-07493a3226ca"), "Przeciw-2023-01-13 09:34:06.546236", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2374), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2376), 1 },
                    { new Guid("6792e614-94e5-4977-b9d0-40e9fd856341"), "Za-2023-01-13 09:34:06.546234", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2361), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2363), 0 }
                });

            // The indexes come after CreateTable because an index needs its table to exist.
            // Created, Updated and IsDeleted get plain non-unique indexes, the same trio every
            // table in the model carries, so filters and sorts on these columns can seek instead
            // of scanning.
            migrationBuilder.CreateIndex(
                name: "IX_ResourceTypes_Created",
                table: "ResourceTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_ResourceTypes_IsDeleted",
                table: "ResourceTypes",
                column: "IsDeleted");

            // The unique index on Name makes a second ResourceTypes row with the same Name fail
            // with a duplicate-key error from SQL Server. Comparison follows the column's
            // collation, so under a case-insensitive collation 'Abc' and 'abc' also collide.
            migrationBuilder.CreateIndex(
                name: "IX_ResourceTypes_Name",
                table: "ResourceTypes",
                column: "Name",
                unique: true);

            // Last of the four indexes. Together they match the HasIndex calls on ResourceType in
            // BuildTargetModel one for one.
            migrationBuilder.CreateIndex(
                name: "IX_ResourceTypes_Updated",
                table: "ResourceTypes",
                column: "Updated");
        }

        /// <summary>
        /// Reverses Up: it drops ResourceTypes first, deletes the new seed rows, restores the
        /// earlier Languages timestamps and finally reinserts the earlier seed rows with their
        /// original Ids, Abbr strings and timestamps. Deleting before inserting again avoids
        /// duplicate Name and Value keys. Rows removed by cascades when Up deleted the old types
        /// are not brought back. Entries that later reference the new type Ids meet the same
        /// cascade and NoAction rules when those Ids are deleted here.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key and the four indexes created in Up,
            // so no DropIndex calls are needed; any rows in ResourceTypes are lost. No
            // relationship in BuildTargetModel points at ResourceTypes, so no foreign key from the
            // model blocks the drop.
            migrationBuilder.DropTable(
                name: "ResourceTypes");

            // Removes the LogDeviceTypes rows that Up inserted, matched by their new Ids. The
            // cascade to LogDeviceEntries described for Up applies here in the same way to device
            // entries recorded against these Ids.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("55d0a23d-5575-4a70-8d2f-c98c9fdc0526"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("eb213c39-b5e7-48c0-90cd-f1602d7e5458"));

            // The four microphone type rows from Up are removed next. Microphone entries tied to
            // them cascade as they do in Up.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("373ab119-1c94-4687-a611-78eadc00a451"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("bcb0cca3-a0a2-471a-8da2-776818252401"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("c6690e31-faa1-4a04-ab20-6af11b1f668c"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("eaa2696b-f8ce-4bb5-b138-a0dab7552b15"));

            // Nine LogTypes deletes, one for each Id Up inserted. The same cascade through
            // LogEntries and the same NoAction limits from handshake, ICMP, microphone and vote
            // entries apply as for Up's LogTypes deletes.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("09d5edb1-24eb-4759-9381-85ce2f6537b7"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("207de7ee-bc6a-4965-a8ba-06504c691d48"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("27e2a630-7406-4510-a11b-a32d6693c1ff"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4a305a72-98be-4112-b665-ad5949318041"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("63101bf2-d011-49e2-b523-ed55ed1b3381"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("944fdba3-1906-4a22-b6b7-44e015b3f935"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c38a891f-a42b-45f3-b0a3-07e9ba3668e1"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("cc0c7edc-5435-4630-8df5-bf79293ba27b"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("fbb302e2-9b09-4ec3-9277-72092506d054"));

            // Removes the three vote result rows so that Values 0, 1 and 2, and the three Names,
            // are free again for the rows reinserted below.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("19aa176c-0946-4f7c-b792-984f30d752aa"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("2f63b780-cbfe-400e-a6e4-07493a3226ca"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("6792e614-94e5-4977-b9d0-40e9fd856341"));

            // Puts back the Languages timestamps that were stored before Up ran. Row 1's Created
            // returns to 830 ms plus 8141 ticks, that is 830.8141 ms within its second, and its
            // Updated to 830.8181 ms.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8141), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8181) });

            // Row 2's earlier values. As in Up, only Created and Updated change; the key 2 and the
            // other columns stay as they are.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8186), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8188) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8191), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8193) });

            // Reinserts the earlier LogDeviceTypes rows with exactly the Ids and Abbr strings that
            // Up deleted. A database taken up and back down again therefore ends with the same
            // seed keys it started with, though not with any entries the cascades removed.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1eb06017-5f5a-4f2b-88eb-8ef74943b8c7"), "Disconnected-2023-01-13 09:30:33.830935", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9357), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9359) },
                    { new Guid("b1736b38-8330-419a-9229-135d5fe5d50f"), "Connected-2023-01-13 09:30:33.830933", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9344), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9346) }
                });

            // Restores the four earlier microphone type rows. The column order again decides which
            // value lands in which column.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("0180304b-b017-478b-bdc1-e06a58a83575"), "CancelWaiting-2023-01-13 09:30:33.830905", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9059), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9061) },
                    { new Guid("11e6a82d-0153-4fcf-ac8d-9820c99a2771"), "RejectRequest-2023-01-13 09:30:33.830902", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9044), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9046) },
                    { new Guid("a5fc2140-7e11-4cd2-99ef-d2266322bf30"), "MicrophoneOn-2023-01-13 09:30:33.830907", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9084), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9086) },
                    { new Guid("f27d8c17-2810-44b2-bfb2-1ca37549e2bb"), "MicrophoneOff-2023-01-13 09:30:33.830906", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9072), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9074) }
                });

            // Restores the nine earlier LogTypes rows. Their Names are free because the
            // replacement rows were deleted above.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("24eac272-6a07-4346-a2cf-ac886be47540"), "Camera-2023-01-13 09:30:33.830869", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8703), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8705) },
                    { new Guid("2cefe8b3-2da2-4c02-9535-adf8f986c581"), "NFC-2023-01-13 09:30:33.830873", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8742), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8744) },
                    { new Guid("68628a23-99b5-438b-bf5a-c750fa549d26"), "Microphone-2023-01-13 09:30:33.830872", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8729), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8731) },
                    { new Guid("88ecb444-6f68-464f-8803-5d72ecc47d96"), "Integration-2023-01-13 09:30:33.830867", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8689), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8691) },
                    { new Guid("a2492cf0-d266-4eaa-8eae-a962fcbd7caf"), "ICMP-2023-01-13 09:30:33.830888", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8889), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8890) },
                    { new Guid("a8f146e4-daa5-40ef-bdf8-d6b473177289"), "Settings-2023-01-13 09:30:33.830870", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8716), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8718) },
                    { new Guid("c44d9325-9e2c-4185-a2c4-68b9a720902e"), "Device-2023-01-13 09:30:33.830855", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8670), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8672) },
                    { new Guid("c5122a30-898f-4a45-b8ad-db6c3ff943d4"), "Voting-2023-01-13 09:30:33.830874", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8755), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8757) },
                    { new Guid("da3d331c-a802-4275-86b5-b2e8a1f6d88d"), "Handshake-2023-01-13 09:30:33.830876", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8768), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8769) }
                });

            // Restores the earlier vote result rows. Their Values pair with the same Names as in
            // the replacement rows (Przeciw 1, Wstrzymuje się 2, Za 0), so a Value keeps its Name
            // through both Up and Down.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("4df81821-4e79-45a9-84ef-61abdc71251c"), "Przeciw-2023-01-13 09:30:33.830920", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9217), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9219), 1 },
                    { new Guid("ac970085-bcd5-4025-beb0-4e53921542b9"), "Wstrzymuje się-2023-01-13 09:30:33.830922", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9230), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9232), 2 },
                    { new Guid("d4fb30de-7f60-46a6-aed3-790c35038974"), "Za-2023-01-13 09:30:33.830919", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9203), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9205), 0 }
                });
        }

        /// <summary>
        /// Describes the full EF Core model as it should stand after Up: every entity, column type,
        /// index, seed row and relationship. EF uses it as this migration's target model and does
        /// not run it against the database. Entities are named by full type-name strings and
        /// properties by name, so the block compiles without the entity classes. The ResourceType
        /// part here and the CreateTable in Up describe the same table.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version the model was built with.
            // MaxIdentifierLength 128 is SQL Server's limit on object names, and EF shortens the
            // names it builds for keys and indexes to fit within it.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY(1,1) the default for integer keys that get values on add: the first
            // row gets 1 and each later row adds 1. In this model only the int keys of Language,
            // IntegrationRelease and IntegrationReleaseChanges use it; the Guid keys are not
            // identity columns.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Device log entries have a required Token, foreign keys EntryID to LogEntries and
            // LogDeviceTypeID to LogDeviceTypes, two int columns Kid and Rid, and a Timestamp.
            // Every column is non-nullable, so a row needs all of them.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    // This Guid key is ValueGeneratedOnAdd with no SQL default, so EF creates the
                    // value on the client when a new entity is added with an empty Id. Every Guid
                    // key in this model is set up the same way.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<Guid>("EntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // Kid and Rid are plain ints with indexes and no relationship in the model, so
                    // the database accepts any int value in them.
                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogDeviceTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    // Timestamp is a separate datetime2 column from Created and Updated, and
                    // unlike them it has no index.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("datetime2");

                    // Token is required and limited to 50 characters. SQL Server rejects a longer
                    // value with a truncation error. It is indexed but not unique, so many entries
                    // may carry the same Token.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    // Every single-column HasIndex in this block is non-unique. Both foreign keys,
                    // both int columns and Token are indexed, so joins and filters on them can
                    // seek.
                    b.HasIndex("Created");

                    b.HasIndex("EntryID");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogDeviceTypeID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    // Maps the entity to LogDeviceEntries. The string cast selects the overload
                    // whose second argument is the schema, and null leaves the database's default
                    // schema.
                    b.ToTable("LogDeviceEntries", (string)null);
                });

            // This is the shape shared by the type tables LogDeviceTypes, LogMicrophoneTypes and
            // LogTypes: a required Name up to 200 characters, a required Abbr up to 250, a
            // required Description of any length, and Created, Updated and IsDeleted.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    // Abbr, Name and the (Name, Abbr) pair are each unique. Since Name is already
                    // unique on its own, any two rows also differ in the pair, so the composite
                    // index adds no further restriction; it does give an index covering both
                    // columns.
                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogDeviceTypes", (string)null);

                    // Seed rows are identified by Id, so a row with a new Id is a different row to
                    // EF. That is why Up deletes the old rows and inserts new ones here, while the
                    // Languages rows keep their Ids and are only updated. Every value here must
                    // equal the one Up inserts for the same Id.
                    b.HasData(
                        new
                        {
                            Id = new Guid("eb213c39-b5e7-48c0-90cd-f1602d7e5458"),
                            Abbr = "Connected-2023-01-13 09:34:06.546246",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2474),
                            Description = "Logs of Device-Connected",
                            IsDeleted = false,
                            Name = "Connected",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2475)
                        },
                        new
                        {
                            Id = new Guid("55d0a23d-5575-4a70-8d2f-c98c9fdc0526"),
                            Abbr = "Disconnected-2023-01-13 09:34:06.546248",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2488),
                            Description = "Logs of Device-Disconnected",
                            IsDeleted = false,
                            Name = "Disconnected",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2490)
                        });
                });

            // The entity LogEntryBlob maps to the table LogEntries, as ToTable below sets, not to
            // a table named after the class. It holds the raw Entry text as nvarchar(max), a
            // Processed flag, and required links to a LogTypes row through LogTypeID and an
            // IntegrationReleases row through ReleaseID.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Entry")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogTypeID")
                        .HasColumnType("uniqueidentifier");

                    // Processed is an indexed bit, so a query for rows with one Processed value
                    // can use the index instead of scanning every log entry.
                    b.Property<bool>("Processed")
                        .HasColumnType("bit");

                    // ReleaseID is an int because it points at IntegrationRelease, whose key is an
                    // identity int rather than a Guid.
                    b.Property<int>("ReleaseID")
                        .HasColumnType("int");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogTypeID");

                    b.HasIndex("Processed");

                    b.HasIndex("ReleaseID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    // The table name LogEntries differs from the entity name. SQL and the foreign
                    // keys from the entry tables refer to this table name.
                    b.ToTable("LogEntries", (string)null);
                });

            // Handshake entries have the same columns as the ICMP entries that follow: a required
            // LogEntryID link to LogEntries, a Timestamp, Kid, Rid and Token. Unlike
            // LogDeviceEntry, the foreign key column here is named LogEntryID rather than EntryID.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogHandshakeEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogEntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("datetime2");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogEntryID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogHandshakeEntries", (string)null);
                });

            // Identical to LogHandshakeEntry in columns and indexes; only the entity and table
            // names differ. Its relationship below attaches to the ICMPEntries collection of
            // LogEntries.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogICMPEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogEntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("datetime2");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogEntryID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogICMPEntries", (string)null);
                });

            // Microphone entries carry three foreign keys, LogEntryID, LogMicrophoneTypeID and
            // LogTypeID, plus an int MicrophoneID. They have an EventDate column where the other
            // entry tables have Timestamp. All three foreign keys and MicrophoneID are indexed.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<DateTime>("EventDate")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogEntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("LogMicrophoneTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("LogTypeID")
                        .HasColumnType("uniqueidentifier");

                    // MicrophoneID is a plain indexed int with no relationship in this model, so
                    // the database does not check it against any table.
                    b.Property<int>("MicrophoneID")
                        .HasColumnType("int");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogEntryID");

                    b.HasIndex("LogMicrophoneTypeID");

                    b.HasIndex("LogTypeID");

                    b.HasIndex("MicrophoneID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogMicrophoneEntries", (string)null);
                });

            // Same columns, indexes and unique rules as LogDeviceType. Its seed rows below must
            // match the four rows Up inserts.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogMicrophoneTypes", (string)null);

                    // Four seed rows keyed by the Guids that Up inserts. Each Abbr repeats the
                    // Name with a hyphen and a timestamp suffix, so both the unique Name index and
                    // the unique Abbr index hold.
                    b.HasData(
                        new
                        {
                            Id = new Guid("c6690e31-faa1-4a04-ab20-6af11b1f668c"),
                            Abbr = "RejectRequest-2023-01-13 09:34:06.546219",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2208),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2209)
                        },
                        new
                        {
                            Id = new Guid("373ab119-1c94-4687-a611-78eadc00a451"),
                            Abbr = "CancelWaiting-2023-01-13 09:34:06.546221",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2220),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2221)
                        },
                        new
                        {
                            Id = new Guid("eaa2696b-f8ce-4bb5-b138-a0dab7552b15"),
                            Abbr = "MicrophoneOff-2023-01-13 09:34:06.546222",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2231),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2233)
                        },
                        new
                        {
                            Id = new Guid("bcb0cca3-a0a2-471a-8da2-776818252401"),
                            Abbr = "MicrophoneOn-2023-01-13 09:34:06.546223",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2243),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2244)
                        });
                });

            // LogTypes is referenced by two tables: LogEntries through LogEntryBlob.LogTypeID, and
            // LogMicrophoneEntries through a relationship that has no inverse collection on this
            // side.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogTypes", (string)null);

                    // Nine seed rows, each with a distinct Name and Abbr. Uniqueness applies to
                    // Name and Abbr only, so Description may repeat or vary freely.
                    b.HasData(
                        new
                        {
                            Id = new Guid("63101bf2-d011-49e2-b523-ed55ed1b3381"),
                            Abbr = "Device-2023-01-13 09:34:06.546180",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1902),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1904)
                        },
                        new
                        {
                            Id = new Guid("207de7ee-bc6a-4965-a8ba-06504c691d48"),
                            Abbr = "Integration-2023-01-13 09:34:06.546192",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1936),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1937)
                        },
                        new
                        {
                            Id = new Guid("09d5edb1-24eb-4759-9381-85ce2f6537b7"),
                            Abbr = "Camera-2023-01-13 09:34:06.546194",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1950),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1952)
                        },
                        new
                        {
                            Id = new Guid("cc0c7edc-5435-4630-8df5-bf79293ba27b"),
                            Abbr = "Settings-2023-01-13 09:34:06.546195",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1962),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1964)
                        },
                        new
                        {
                            Id = new Guid("4a305a72-98be-4112-b665-ad5949318041"),
                            Abbr = "Microphone-2023-01-13 09:34:06.546196",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1974),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1976)
                        },
                        new
                        {
                            Id = new Guid("27e2a630-7406-4510-a11b-a32d6693c1ff"),
                            Abbr = "NFC-2023-01-13 09:34:06.546197",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1986),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1988)
                        },
                        new
                        {
                            Id = new Guid("944fdba3-1906-4a22-b6b7-44e015b3f935"),
                            Abbr = "Voting-2023-01-13 09:34:06.546199",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2063),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2065)
                        },
                        new
                        {
                            Id = new Guid("c38a891f-a42b-45f3-b0a3-07e9ba3668e1"),
                            Abbr = "Handshake-2023-01-13 09:34:06.546206",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2076),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2078)
                        },
                        new
                        {
                            Id = new Guid("fbb302e2-9b09-4ec3-9277-72092506d054"),
                            Abbr = "ICMP-2023-01-13 09:34:06.546208",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2088),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2090)
                        });
                });

            // Vote entries tie a LogEntries row (LogEntryID) to a LogVoteResultTypes row
            // (ResultTypeID) and record an int MicrophoneID. They have no Timestamp or EventDate
            // column, so Created and Updated are their only time values.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogEntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("MicrophoneID")
                        .HasColumnType("int");

                    // ResultTypeID is required and indexed. Through the cascade configured below,
                    // it is what makes deleting a result type remove its votes.
                    b.Property<Guid>("ResultTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogEntryID");

                    b.HasIndex("ResultTypeID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogVoteEntries", (string)null);
                });

            // Like the other type tables, with an added int Value.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Value is a non-nullable int, so every result type has a number, and the
                    // unique index below stops two rows from sharing one.
                    b.Property<int>("Value")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // This unique index is why the old vote result rows must be deleted before the
                    // new ones with the same Values 0, 1 and 2 are inserted, in both Up and Down.
                    b.HasIndex("Value")
                        .IsUnique();

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogVoteResultTypes", (string)null);

                    // Seed Values 0, 1 and 2 are distinct, as the unique Value index requires. A
                    // fourth result type would need an unused Value as well as a new Name and
                    // Abbr.
                    b.HasData(
                        new
                        {
                            Id = new Guid("6792e614-94e5-4977-b9d0-40e9fd856341"),
                            Abbr = "Za-2023-01-13 09:34:06.546234",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2361),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2363),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("2f63b780-cbfe-400e-a6e4-07493a3226ca"),
                            Abbr = "Przeciw-2023-01-13 09:34:06.546236",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2374),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2376),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("19aa176c-0946-4f7c-b792-984f30d752aa"),
                            Abbr = "Wstrzymuje się-2023-01-13 09:34:06.546237",
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2385),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2387),
                            Value = 2
                        });
                });

            // Languages are keyed by an identity int. Culture and ShortCulture are each unique and
            // capped at 15 characters. Description is the only string here without IsRequired, so
            // it maps to a nullable nvarchar(max).
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // UseIdentityColumn lets SQL Server assign Id on normal inserts. The seed rows
                    // below still give explicit Ids 1, 2 and 3; EF's SQL Server provider turns
                    // IDENTITY_INSERT on when it seeds fixed values into an identity column. Up's
                    // UpdateData calls key on these same ints.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Culture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("ShortCulture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("Culture")
                        .IsUnique();

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ShortCulture")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // Name and Culture are each unique already, so this pair index adds no
                    // restriction of its own; it gives an index covering both columns.
                    b.HasIndex("Name", "Culture")
                        .IsUnique();

                    b.ToTable("Languages", (string)null);

                    // Three seed rows with Ids 1 to 3. Their Created and Updated equal the values
                    // Up writes through UpdateData, and their Culture, ShortCulture and Name
                    // values are distinct, as the unique indexes require.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1539),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1582)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1585),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1587)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1589),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1591)
                        });
                });

            // Releases are keyed by an identity int, with a required Checksum up to 255 characters
            // and a required Version up to 10. Each is unique on its own, and the pair is unique
            // as well. A Version longer than 10 characters is rejected by the database.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Checksum")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.Property<string>("Version")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("Id");

                    b.HasIndex("Checksum")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Updated");

                    b.HasIndex("Version")
                        .IsUnique();

                    b.HasIndex("Checksum", "Version")
                        .IsUnique();

                    b.ToTable("IntegrationReleases", (string)null);
                });

            // Each row of change text points at one IntegrationReleases row and one Languages row,
            // both required. A release with changes written in three languages therefore has at
            // least three rows, one per LanguageID.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationReleaseChanges", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Change")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("LanguageID")
                        .HasColumnType("int");

                    b.Property<int>("ReleaseID")
                        .HasColumnType("int");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("LanguageID");

                    b.HasIndex("ReleaseID");

                    b.HasIndex("Updated");

                    b.ToTable("IntegrationReleaseChanges", (string)null);
                });

            // Resources have a required Name, RelativePath and AbsolutePath of up to 200
            // characters each, a required Description and a Size. Only Created, IsDeleted and
            // Updated are indexed, and Name here is not unique, unlike ResourceType.Name.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.Resource", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("AbsolutePath")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<string>("RelativePath")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    // decimal(20,0) holds whole numbers of up to 20 digits, enough for the largest
                    // unsigned 64-bit value, 18446744073709551615. Fractions are not kept.
                    b.Property<decimal>("Size")
                        .HasColumnType("decimal(20,0)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Updated");

                    b.ToTable("Resources", (string)null);
                });

            // The model side of the ResourceTypes table created in Up. The column types and
            // lengths and the four indexes, including the unique one on Name, match that
            // CreateTable and those CreateIndex calls. There is no HasData, so nothing is seeded.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.ResourceType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.ToTable("ResourceTypes", (string)null);
                });

            // Second pass over the entities, now adding relationships. Both foreign keys of a
            // device entry are required and cascade, so deleting its LogEntries row or its
            // LogDeviceTypes row also deletes the device entry.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "Entry")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("EntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", "LogDeviceType")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("LogDeviceTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Marks Entry and LogDeviceType as the reference navigations for the two
                    // relationships above. Each name must match the name passed to the HasOne call
                    // it belongs to.
                    b.Navigation("Entry");

                    b.Navigation("LogDeviceType");
                });

            // Each LogEntries row requires a LogTypes row and an IntegrationReleases row. Deleting
            // either principal cascades to its log entries and from there to their device entries,
            // while the NoAction links below refuse such a delete while other entries still point
            // at the row.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // ReleaseID links to IntegrationRelease's int key with cascade, so removing a
                    // release removes its log entries as well as its release changes.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("LogEntries")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogType");

                    b.Navigation("Release");
                });

            // NoAction: the database leaves handshake entries in place when their LogEntries row
            // is deleted, and it rejects that delete while any handshake entry still points at the
            // row. These entries have to be removed first.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogHandshakeEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("HandshakeEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            // Same NoAction rule as handshake entries, here through the ICMPEntries collection of
            // LogEntries.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogICMPEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("ICMPEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            // A microphone entry depends on three principals. Its link to LogEntries is NoAction,
            // while its links to LogMicrophoneTypes and LogTypes cascade. Deleting a microphone
            // type or a log type removes the entry, but deleting its log entry is refused while
            // the microphone entry remains.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("MicrophoneEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", "LogMicrophoneType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogMicrophoneTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithMany() with no argument means LogType has no collection of microphone
                    // entries, so this relationship can be navigated only from the entry side.
                    // LogType.LogEntries belongs to the LogEntryBlob relationship instead.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany()
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("LogMicrophoneType");

                    b.Navigation("LogType");
                });

            // Vote entries follow the same split: NoAction toward LogEntries and cascade from
            // LogVoteResultTypes. Deleting a result type, as Up and Down do for the seed rows,
            // removes the votes that used it.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", "ResultType")
                        .WithMany("VoteEntries")
                        .HasForeignKey("ResultTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("ResultType");
                });

            // Both links cascade. Deleting a Languages row removes its change texts, and deleting
            // a release removes its change texts as well as its log entries.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationReleaseChanges", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", "Language")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("LanguageID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Language");

                    b.Navigation("Release");
                });

            // Final pass, declaring the collection navigations on the principal side. Each name
            // matches the WithMany argument used above, which joins the two ends into one
            // relationship; DeviceEntries here pairs with WithMany("DeviceEntries") on
            // LogDeviceEntry.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Navigation("DeviceEntries");
                });

            // LogEntries rows expose one collection per child entry table: device, handshake,
            // ICMP, microphone and vote entries.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Navigation("DeviceEntries");

                    b.Navigation("HandshakeEntries");

                    b.Navigation("ICMPEntries");

                    b.Navigation("MicrophoneEntries");

                    b.Navigation("VoteEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", b =>
                {
                    b.Navigation("LogEntries");
                });

            // LogType.LogEntries pairs only with the LogEntryBlob relationship; microphone entries
            // are not part of it.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", b =>
                {
                    b.Navigation("VoteEntries");
                });

            // ReleaseChanges is the one collection on Language. It pairs with the LanguageID
            // relationship of IntegrationReleaseChanges.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            // IntegrationRelease is the principal of two relationships, so it lists both
            // LogEntries and ReleaseChanges.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("LogEntries");

                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
