/*
 * Changes a SQL Server schema through Entity Framework Core: Up adds a Resources table with three
 * non-unique indexes and swaps the rows of four log lookup tables for copies that keep the same
 * Name, Description and IsDeleted but get new Id, Abbr, Created and Updated values, while also
 * rewriting two timestamps on three Languages rows. Down reverses each of these effects: it drops
 * Resources, removes the new lookup rows, writes back the earlier Languages timestamps and
 * reinserts the earlier rows under their earlier Ids. The two methods share no state; each only
 * records operations on the MigrationBuilder it receives, which are turned into SQL and run in the
 * order listed. Every Id that one method deletes must be inserted by the other with matching
 * values, or a rollback followed by a reapply leaves the tables different from before.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    public partial class AddResouceTable : Migration
    {
        /// <summary>
        /// Runs in four phases: delete the earlier lookup rows, create Resources, restamp Languages
        /// and insert the replacement rows, then index Resources. Deleting comes first so that no
        /// Name is present twice in a lookup table at any point. The Ids removed here are exactly
        /// the ones Down inserts again, and the Ids inserted below are exactly the ones Down
        /// deletes.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Removes the two LogDeviceTypes rows, matched by Id alone; Down re-creates rows with
            // these Ids, and their replacements are inserted further down in this method.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("74296e95-90d7-4aab-b296-6169611fc988"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("e011d443-23a6-4443-bde6-19bb0e334e44"));

            // Four LogMicrophoneTypes rows are removed, one DeleteData per Id; each call is a
            // delete keyed on a single Guid, so it never touches a row with any other Id.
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

            // Nine LogTypes rows go out here, one per category Name; the insert for this table
            // below brings back the same nine Names, each under a new Id.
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

            // In Down's insert, the three LogVoteResultTypes rows removed here carry Value 0, 1
            // and 2; the replacements below keep each Name paired with the same Value.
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

            // Every column is NOT NULL, so each insert must supply all nine values, and Id has no
            // default, so the application assigns the Guid. Name, RelativePath and AbsolutePath
            // are capped at 200 characters and the database rejects longer strings, while
            // Description is nvarchar(max). Size is decimal(20,0), which holds only whole numbers
            // of up to 20 digits; that covers every 64-bit unsigned value, the largest being
            // 18446744073709551615, which has 20 digits.
            migrationBuilder.CreateTable(
                name: "Resources",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Size = table.Column<decimal>(type: "decimal(20,0)", nullable: false),
                    RelativePath = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    AbsolutePath = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone forms PK_Resources, so no two rows can share a Guid; on SQL Server
                    // this key is clustered unless configured otherwise.
                    table.PrimaryKey("PK_Resources", x => x.Id);
                });

            // Overwrites Created and Updated on the Languages row whose int key is 1, whereas the
            // log tables use Guid keys. AddTicks adds 100-nanosecond ticks on top of the
            // millisecond part: 830 ms plus 8141 ticks gives 830.8141 ms. Plain datetime2 keeps
            // seven fractional digits, so the value is stored without rounding, though the Local
            // kind itself is not stored. Updated here falls 40 ticks, or 4 microseconds, after
            // Created.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8141), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8181) });

            // Applies the same restamp to row 2; only the two listed columns change, so every
            // other column of the row keeps its value.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8186), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8188) });

            // For row 3, Created and Updated land 8191 and 8193 ticks past 830 ms, 200 ns apart;
            // Down writes back the earlier pair for this key.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8191), new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(8193) });

            // Inserts replacements for the two LogDeviceTypes rows deleted at the start of Up.
            // Values map by position to the names array (Id, Abbr, Created, Description,
            // IsDeleted, Name, Updated), so each row must list seven values in that order. Abbr
            // joins the Name to a timestamp text with a hyphen, which makes it differ from the
            // deleted row's Abbr even though Name and Description match.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1eb06017-5f5a-4f2b-88eb-8ef74943b8c7"), "Disconnected-2023-01-13 09:30:33.830935", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9357), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9359) },
                    { new Guid("b1736b38-8330-419a-9229-135d5fe5d50f"), "Connected-2023-01-13 09:30:33.830933", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9344), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9346) }
                });

            // The four LogMicrophoneTypes rows come back as active rows with IsDeleted false.
            // Array order is not Created order: sorting by Created gives RejectRequest (9044
            // ticks), CancelWaiting (9059), MicrophoneOff (9072), MicrophoneOn (9084).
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

            // Nine LogTypes rows, matching the deleted ones by Name. On every row Updated trails
            // Created by one or two ticks, for example Camera at 8703 and 8705 and ICMP at 8889
            // and 8890, so Updated is always the later value and never equal to Created.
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

            // This table has an extra Value column, last in the names array, so each row carries
            // eight values. In array order the rows take Value 1, 2 and 0, and each Name keeps the
            // Value it had in the rows deleted above.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("4df81821-4e79-45a9-84ef-61abdc71251c"), "Przeciw-2023-01-13 09:30:33.830920", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9217), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9219), 1 },
                    { new Guid("ac970085-bcd5-4025-beb0-4e53921542b9"), "Wstrzymuje się-2023-01-13 09:30:33.830922", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9230), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9232), 2 },
                    { new Guid("d4fb30de-7f60-46a6-aed3-790c35038974"), "Za-2023-01-13 09:30:33.830919", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9203), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 30, 33, 830, DateTimeKind.Local).AddTicks(9205), 0 }
                });

            // The indexes name Resources, so they must follow CreateTable. Resources gets no rows
            // in this method, so their position relative to the inserts has no effect. Each of the
            // three indexes is single-column and non-unique.
            migrationBuilder.CreateIndex(
                name: "IX_Resources_Created",
                table: "Resources",
                column: "Created");

            // IsDeleted is a bit, so this index has at most two distinct keys, and each key covers
            // many rows.
            migrationBuilder.CreateIndex(
                name: "IX_Resources_IsDeleted",
                table: "Resources",
                column: "IsDeleted");

            // The three indexes are independent of each other, and all of them disappear with the
            // table when Down drops it.
            migrationBuilder.CreateIndex(
                name: "IX_Resources_Updated",
                table: "Resources",
                column: "Updated");
        }

        /// <summary>
        /// Undoes Up, though not in mirror order. Dropping Resources first also removes
        /// PK_Resources and the three indexes, so no DropIndex calls are needed. The lookup rows Up
        /// inserted are deleted before the earlier rows are reinserted, which again keeps each Name
        /// single within its table.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops Resources together with any rows it holds; this method keeps no copy of them,
            // so a rollback loses that data.
            migrationBuilder.DropTable(
                name: "Resources");

            // Deletes the two LogDeviceTypes rows that Up inserted, matched by the Ids Up gave
            // them.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("1eb06017-5f5a-4f2b-88eb-8ef74943b8c7"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("b1736b38-8330-419a-9229-135d5fe5d50f"));

            // Removes the four LogMicrophoneTypes rows that Up added.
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

            // Removes the nine LogTypes rows Up inserted; the earlier nine, with the same Names,
            // are reinserted below.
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

            // Removes Up's three LogVoteResultTypes rows, so the table never holds two rows for
            // the same Value while the earlier rows are added back.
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

            // Restores the Created and Updated values that Languages row 1 held before Up. As in
            // Up, the tick count sets the sub-millisecond part: 161 ms plus 3686 ticks gives
            // 161.3686 ms.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3686), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3726) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3729), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3731) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3733), new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3735) });

            // Restores the two LogDeviceTypes rows under the Ids Up deleted, using the Abbr,
            // Created and Updated values given here rather than the ones Up wrote.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("74296e95-90d7-4aab-b296-6169611fc988"), "Disconnected-2023-01-09 08:52:38.161462", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4630), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4632) },
                    { new Guid("e011d443-23a6-4443-bde6-19bb0e334e44"), "Connected-2023-01-09 08:52:38.161460", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4618), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4619) }
                });

            // Reinserts the four earlier LogMicrophoneTypes rows. Sorted by Created they run
            // RejectRequest (4366), CancelWaiting (4378), MicrophoneOff (4390), MicrophoneOn
            // (4401), the same Name order as Up's rows.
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

            // Reinserts the nine earlier LogTypes rows. Sorted by Created they run Device 4036,
            // Integration 4053, Camera 4065, Settings 4077, Microphone 4089, NFC 4161, Voting
            // 4173, Handshake 4195, ICMP 4206, the same Name order as Up's replacements.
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

            // Puts back the three earlier LogVoteResultTypes rows, with Values 1, 0 and 2 in array
            // order, so each Name keeps the Value it had in Up's rows.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("19076a6b-a740-44bf-966e-0ebf6363e5a3"), "Przeciw-2023-01-09 08:52:38.161450", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4514), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4516), 1 },
                    { new Guid("658fc720-c3f5-4447-814d-8f31cb1a707a"), "Za-2023-01-09 08:52:38.161448", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4501), "Głos za", false, "Za", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4502), 0 },
                    { new Guid("8d253a0b-2fae-41db-940c-ee67c1282798"), "Wstrzymuje się-2023-01-09 08:52:38.161452", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4530), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4532), 2 }
                });
        }
    }
}
