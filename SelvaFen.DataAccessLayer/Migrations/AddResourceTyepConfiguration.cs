/*
 * Moves the database's seeded lookup rows to new keys and timestamps, and adds the first two
 * ResourceTypes rows. Up deletes the old seed rows in LogDeviceTypes, LogMicrophoneTypes, LogTypes
 * and LogVoteResultTypes by Guid key. It then rewrites the Created and Updated values of the three
 * Languages rows and inserts replacement lookup rows under new keys, plus the two ResourceTypes
 * rows. Down is the mirror image: it removes what Up added and restores the earlier keys, stamps
 * and rows. In both methods the deletes must run before the inserts, because old and new lookup
 * rows share Name values, and vote results also share Value, on which these tables carry unique
 * indexes. BuildTargetModel describes the whole entity model as it stands after Up, and its
 * HasData rows repeat the values Up inserts.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <summary>
    /// Ties the migration to TelmelorContext, so the EF Core tools only list and apply it for that
    /// context. The Migration attribute's id decides where it sorts among the context's migrations.
    /// The same id is what gets recorded once the migration has been applied.
    /// </summary>
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230113083915_AddResourceTyepConfiguration")]
    public class AddResourceTyepConfiguration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Removes the old LogDeviceTypes seed rows by primary key before anything is inserted.
            // The replacement rows reuse the Names Connected and Disconnected, and LogDeviceTypes
            // has a unique index on Name. Inserting first would therefore hit a duplicate-key
            // error. LogDeviceEntries.LogDeviceTypeID points at this table with NoAction, so the
            // delete is refused while any entry still references one of these keys.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("55d0a23d-5575-4a70-8d2f-c98c9fdc0526"));

            // Second of the two old LogDeviceTypes keys. Each DeleteData call targets exactly one
            // row through the Id column, so these two calls together clear both old device types.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("eb213c39-b5e7-48c0-90cd-f1602d7e5458"));

            // Clears the four old LogMicrophoneTypes rows.
            // LogMicrophoneEntries.LogMicrophoneTypeID references this table with NoAction, so
            // microphone entries pointing at these keys would block the delete. The new rows
            // inserted later reuse the same four Names, which is why these go first.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("373ab119-1c94-4687-a611-78eadc00a451"));

            // Each of the four microphone-type deletes is keyed by one Guid. A key left out here
            // would keep its old row alive, and the matching insert of the same Name would then
            // fail on the unique Name index.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("bcb0cca3-a0a2-471a-8da2-776818252401"));

            // Third old microphone-type key. The order of these four calls among themselves does
            // not matter; only their running before the LogMicrophoneTypes insert does.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("c6690e31-faa1-4a04-ab20-6af11b1f668c"));

            // Last old microphone-type key. After this call, none of the four Names is held by an
            // old row.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("eaa2696b-f8ce-4bb5-b138-a0dab7552b15"));

            // Starts the nine deletions from LogTypes. Two tables point at it with NoAction:
            // LogEntries through LogTypeID and LogMicrophoneEntries through LogTypeID. A log row
            // referencing any of these keys stops the delete. The nine Names come back later under
            // new keys, and the unique Name index requires the old rows to be gone first.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("09d5edb1-24eb-4759-9381-85ce2f6537b7"));

            // LogTypes keys are removed one call per row. The nine calls together match the nine
            // rows re-inserted further down and the nine inserted again by Down.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("207de7ee-bc6a-4965-a8ba-06504c691d48"));

            // Another old LogTypes key; like the others it is deleted by Id alone, with no check
            // of Name or Abbr.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("27e2a630-7406-4510-a11b-a32d6693c1ff"));

            // Old LogTypes key; the row under it is brought back with this same Guid if Down is
            // run.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4a305a72-98be-4112-b665-ad5949318041"));

            // Old LogTypes key; the Down method's LogTypes insert lists this Guid again, which
            // keeps Up and Down symmetric.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("63101bf2-d011-49e2-b523-ed55ed1b3381"));

            // Old LogTypes key; the migration changes nothing in LogTypes apart from these row
            // swaps.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("944fdba3-1906-4a22-b6b7-44e015b3f935"));

            // Old LogTypes key; the unique Abbr index is not what forces the order here, since
            // every new Abbr carries a different timestamp suffix; the shared Name is.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c38a891f-a42b-45f3-b0a3-07e9ba3668e1"));

            // Old LogTypes key; second-to-last of the nine.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("cc0c7edc-5435-4630-8df5-bf79293ba27b"));

            // Last old LogTypes key; after it, all nine Names are free for the insert that
            // follows.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("fbb302e2-9b09-4ec3-9277-72092506d054"));

            // Clears the three old LogVoteResultTypes rows. Besides the unique Name index, this
            // table has a unique index on Value, and the new rows reuse Values 0, 1 and 2. Either
            // index would reject the inserts if these rows remained. LogVoteEntries.ResultTypeID
            // references this table with NoAction, so existing votes on these keys block the
            // delete.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("19aa176c-0946-4f7c-b792-984f30d752aa"));

            // Second old vote-result key; removed by Id only, like the others.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("2f63b780-cbfe-400e-a6e4-07493a3226ca"));

            // Third old vote-result key; after it, Values 0, 1 and 2 are all unused.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("6792e614-94e5-4977-b9d0-40e9fd856341"));

            // Languages rows keep their int keys 1 to 3 and all other columns; only Created and
            // Updated are overwritten. Each stamp is built as a whole-millisecond DateTime plus
            // extra ticks of 100 nanoseconds. For example, AddTicks(1754) adds 175.4 microseconds,
            // so the stored fraction of the second becomes 0.6611754. datetime2 keeps no time
            // zone, so the Local kind is not stored with the value.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1754), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1811) });

            // Same rewrite for Languages row 2. Its Updated stamp is 3 ticks (0.3 microseconds)
            // after its Created stamp, so Updated is never earlier than Created in these seeds.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1816), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1819) });

            // Same rewrite for Languages row 3, the last of the three seeded languages.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1822), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1824) });

            // Re-adds the two device types under new Guids. Each inner array lines up with the
            // column list: Id, Abbr, Created, Description, IsDeleted, Name, Updated. Abbr is the
            // Name, a hyphen and a 26-character timestamp, so "Connected" gives 9 + 1 + 26 = 36
            // characters, well inside the 250 limit. The Abbr suffix and Created are separate
            // readings. Here Abbr ends .661312, while Created is 661 ms plus 3137 ticks, that is
            // .6613137 s, so the two cannot be assumed equal.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("16b9209a-5b50-41b5-adee-d0a9cf6d9e1b"), "Connected-2023-01-13 09:39:14.661312", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3137), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3139) },
                    { new Guid("b2f422a6-56f0-4e07-bcc3-af4c0f63e757"), "Disconnected-2023-01-13 09:39:14.661314", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3151), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3153) }
                });

            // Re-adds the four microphone types with new keys. The rows are listed in Guid order,
            // not in the order of BuildTargetModel's HasData. Order does not matter because every
            // row carries its own explicit Id. Names are unique, so each Name maps to exactly one
            // key.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1a6a6646-fa99-4106-91d3-a62d7e93ca2e"), "CancelWaiting-2023-01-13 09:39:14.661282", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2830), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2831) },
                    { new Guid("4f367750-5ccf-4061-83a2-073ccd143e79"), "RejectRequest-2023-01-13 09:39:14.661269", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2814), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2816) },
                    { new Guid("d538b3b8-8ea7-483c-a1ef-a44cb3ca6040"), "MicrophoneOn-2023-01-13 09:39:14.661284", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2853), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2854) },
                    { new Guid("db420bd3-d241-45e2-a5c3-1b337488d395"), "MicrophoneOff-2023-01-13 09:39:14.661283", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2841), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2843) }
                });

            // Re-adds the nine LogTypes rows with new keys and the same Names and Descriptions as
            // the rows deleted above. Any code that looks LogTypes rows up by these Guids has to
            // use the new values after Up and the old ones after Down. A lookup by Name finds the
            // matching row either way.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("218c4d85-ed7d-4fbc-8b44-86c5b762834f"), "Device-2023-01-13 09:39:14.661218", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2354), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2356) },
                    { new Guid("2328c35d-73a1-488f-8a95-55355d0a91e7"), "Handshake-2023-01-13 09:39:14.661245", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2464), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2465) },
                    { new Guid("4932a37b-0b2d-4f7d-adf0-a38a21cbdf89"), "Camera-2023-01-13 09:39:14.661237", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2386), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2388) },
                    { new Guid("54ed74a3-c889-4363-8ca7-36f617a64128"), "NFC-2023-01-13 09:39:14.661241", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2425), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2426) },
                    { new Guid("c30a6f9a-8ab1-4ff2-91bd-bddf65033997"), "ICMP-2023-01-13 09:39:14.661246", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2476), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2478) },
                    { new Guid("c3e13cc2-c742-4316-aff5-033bf6cce0cb"), "Voting-2023-01-13 09:39:14.661243", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2437), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2438) },
                    { new Guid("c57a2327-b415-4d11-81dc-784d1512d4c8"), "Settings-2023-01-13 09:39:14.661239", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2398), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2400) },
                    { new Guid("d3f56f40-e424-4918-89ed-1579f1351093"), "Microphone-2023-01-13 09:39:14.661240", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2411), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2413) },
                    { new Guid("f2e13411-ae81-46f1-8b22-cd4354f74416"), "Integration-2023-01-13 09:39:14.661236", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2372), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2374) }
                });

            // This table has an extra Value column, so its column list has eight entries and each
            // row ends with the integer. The rows named Za, Przeciw and Wstrzymuje się get Values
            // 0, 1 and 2. The unique Value index keeps any value from being held by two rows.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("03a864e9-e31e-496d-8f43-7a43b7f0b64e"), "Wstrzymuje się-2023-01-13 09:39:14.661300", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3016), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3019), 2 },
                    { new Guid("68622127-77be-4e5b-be16-8e89e867b06f"), "Przeciw-2023-01-13 09:39:14.661299", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2999), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3000), 1 },
                    { new Guid("9c83c9ca-0d4a-47f2-b1aa-ed1225c3ea9d"), "Za-2023-01-13 09:39:14.661297", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2985), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2987), 0 }
                });

            // ResourceTypes gets two rows, and the table has no Abbr column. Nothing is deleted
            // from ResourceTypes first, because this migration adds its only seed rows and there
            // are no older ones to swap out. Both Names ("Archive (.zip)" and "Image") must stay
            // distinct under the unique Name index.
            migrationBuilder.InsertData(
                table: "ResourceTypes",
                columns: new[] { "Id", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1ae3830e-7b33-44ac-8060-cccef2087cca"), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3288), "Plik grafiki", false, "Image", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3289) },
                    { new Guid("45ba4f99-022a-44bb-bacf-ea6a7c8dc645"), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3281), "Plik archiwum .zip", false, "Archive (.zip)", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3285) }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes every row Up inserted, in the same table order Up used for its deletes.
            // The old rows it restores below reuse the same Names, so these deletes must come
            // before the inserts. Any log or vote row that by then references one of the new keys
            // blocks the delete through its NoAction foreign key.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("16b9209a-5b50-41b5-adee-d0a9cf6d9e1b"));

            // Second new device-type key; its deletion frees the Name Disconnected for the
            // restored row.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("b2f422a6-56f0-4e07-bcc3-af4c0f63e757"));

            // Start of the four new microphone-type keys; each must go before the
            // LogMicrophoneTypes insert further down.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("1a6a6646-fa99-4106-91d3-a62d7e93ca2e"));

            // New microphone-type key; removed by Id alone.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("4f367750-5ccf-4061-83a2-073ccd143e79"));

            // New microphone-type key; one of four.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("d538b3b8-8ea7-483c-a1ef-a44cb3ca6040"));

            // Last new microphone-type key.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("db420bd3-d241-45e2-a5c3-1b337488d395"));

            // Start of the nine new LogTypes keys, each removed so that the restored rows with the
            // same Names can be inserted.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("218c4d85-ed7d-4fbc-8b44-86c5b762834f"));

            // New LogTypes key; LogEntries or LogMicrophoneEntries rows pointing at it would stop
            // this call.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2328c35d-73a1-488f-8a95-55355d0a91e7"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4932a37b-0b2d-4f7d-adf0-a38a21cbdf89"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("54ed74a3-c889-4363-8ca7-36f617a64128"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c30a6f9a-8ab1-4ff2-91bd-bddf65033997"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c3e13cc2-c742-4316-aff5-033bf6cce0cb"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c57a2327-b415-4d11-81dc-784d1512d4c8"));

            // New LogTypes key.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d3f56f40-e424-4918-89ed-1579f1351093"));

            // Last of the nine new LogTypes keys.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f2e13411-ae81-46f1-8b22-cd4354f74416"));

            // Removes the three new vote-result rows, freeing Values 0, 1 and 2 and their Names
            // for the restored rows.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("03a864e9-e31e-496d-8f43-7a43b7f0b64e"));

            // New vote-result key; removed by Id.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("68622127-77be-4e5b-be16-8e89e867b06f"));

            // Last new vote-result key.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("9c83c9ca-0d4a-47f2-b1aa-ed1225c3ea9d"));

            // Removes the two ResourceTypes rows Up added. Down puts nothing back in their place,
            // so after Down the ResourceTypes table holds none of this migration's seed rows. The
            // table itself is left in place.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("1ae3830e-7b33-44ac-8060-cccef2087cca"));

            // Second ResourceTypes key. A Resources row referring to this type elsewhere is not
            // constrained by any relation in this model, so only the row itself is removed.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("45ba4f99-022a-44bb-bacf-ea6a7c8dc645"));

            // Puts back the earlier Created and Updated values of Languages row 1. Only these two
            // columns are written, just as in Up.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1539), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1582) });

            // Earlier stamps for Languages row 2.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1585), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1587) });

            // Earlier stamps for Languages row 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1589), new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(1591) });

            // Restores the old device types with the same Guids Up deleted at its start. Running
            // Up again finds them again, which keeps the pair of methods repeatable in either
            // direction. The earlier Abbr suffixes differ from the later ones, so the unique Abbr
            // index cannot be hit by mixing old and new Abbrs.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("55d0a23d-5575-4a70-8d2f-c98c9fdc0526"), "Disconnected-2023-01-13 09:34:06.546248", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2488), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2490) },
                    { new Guid("eb213c39-b5e7-48c0-90cd-f1602d7e5458"), "Connected-2023-01-13 09:34:06.546246", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2474), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2475) }
                });

            // Restores the four old microphone types under their original keys. Their Names match
            // the rows deleted just above, so they fit the unique Name index only because those
            // deletes ran first.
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

            // Restores the nine old LogTypes rows under their original keys, with the same Names,
            // Descriptions and IsDeleted false as the rows Up inserts.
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

            // Restores the three old vote-result rows with Values 0, 1 and 2, the same mapping of
            // Name to Value that Up uses.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("19aa176c-0946-4f7c-b792-984f30d752aa"), "Wstrzymuje się-2023-01-13 09:34:06.546237", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2385), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2387), 2 },
                    { new Guid("2f63b780-cbfe-400e-a6e4-07493a3226ca"), "Przeciw-2023-01-13 09:34:06.546236", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2374), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2376), 1 },
                    { new Guid("6792e614-94e5-4977-b9d0-40e9fd856341"), "Za-2023-01-13 09:34:06.546234", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2361), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 34, 6, 546, DateTimeKind.Local).AddTicks(2363), 0 }
                });
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // BuildTargetModel gives the full model after Up, which EF Core exposes as this
            // migration's target model. ProductVersion records which EF Core version produced it.
            // MaxIdentifierLength 128 is SQL Server's limit on identifier length, so EF Core
            // shortens any derived name for an index, key or constraint that would be longer.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Sets IDENTITY with seed 1 and increment 1 as the default for int keys that opt in
            // through UseIdentityColumn. Here that covers Language, IntegrationRelease and
            // IntegrationReleaseChanges, so the first inserted row gets 1, the next 2, and so on.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Device log entries live in LogDeviceEntries. Each row links to one LogEntries row
            // through EntryID and to one device type through LogDeviceTypeID; both relations are
            // configured in the relationship section below.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    // Guid key with ValueGeneratedOnAdd. When a new entity has an empty Guid, EF
                    // Core fills it in before insert; seed rows supply their own.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<Guid>("EntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // Kid and Rid are plain int columns with non-unique indexes. Many rows may
                    // share a value, and nothing in this model links them to another table.
                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogDeviceTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    // Timestamp is a separate column from Created and Updated, so the moment the
                    // event happened can differ from when the row was written.
                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("datetime2");

                    // Token is required and capped at 50 characters. A longer or null value is
                    // rejected by the database on insert.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Besides the key, every listed column gets its own non-unique index. This
                    // lets queries filter or sort by Created, EntryID, IsDeleted, Kid, type, Rid,
                    // Token or Updated without a full scan. Each index also adds write cost on
                    // insert.
                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("EntryID");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogDeviceTypeID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    // The table is named LogDeviceEntries; the CLR type name and table name differ
                    // only by plural.
                    b.ToTable("LogDeviceEntries");
                });

            // Lookup table of device event kinds. Its rows are the seed data that Up and Down
            // swap.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Abbr allows 250 characters while Name allows 200. A Name at the 200 limit
                    // plus a hyphen and a 26-character timestamp would be 227 characters, which
                    // still fits.
                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Description is required but unbounded, stored as nvarchar(max), so it cannot
                    // be indexed and is not.
                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // IsDeleted is a bit column with its own index, so queries filtering on it can
                    // use the index. This model adds no query filter for it.
                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    // Abbr must be unique across all device types, including rows flagged
                    // IsDeleted, because the index has no filter.
                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    // Name is unique in the same way. This is the index that makes Up and Down
                    // delete before they insert.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // The composite unique index on Name and Abbr can never be violated on its own
                    // while Name alone is already unique. A pair can only repeat if its Name
                    // repeats.
                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogDeviceTypes");

                    // Seed rows for this entity. They match the values Up inserts column for
                    // column. A later change to these values shows up as UpdateData, DeleteData or
                    // InsertData in the next migration.
                    b.HasData(
                        new
                        {
                            Id = new Guid("16b9209a-5b50-41b5-adee-d0a9cf6d9e1b"),
                            Abbr = "Connected-2023-01-13 09:39:14.661312",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3137),
                            Description = "Logs of Device-Connected",
                            IsDeleted = false,
                            Name = "Connected",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3139)
                        },
                        new
                        {
                            Id = new Guid("b2f422a6-56f0-4e07-bcc3-af4c0f63e757"),
                            Abbr = "Disconnected-2023-01-13 09:39:14.661314",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3151),
                            Description = "Logs of Device-Disconnected",
                            IsDeleted = false,
                            Name = "Disconnected",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3153)
                        });
                });

            // LogEntryBlob maps to the table LogEntries. Each row carries the raw Entry text, a
            // LogType, a release and a Processed flag. The typed tables (device, handshake, ICMP,
            // microphone, vote) all point back to it.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Entry is required nvarchar(max), so log text of any length is stored, and
                    // there is no index on it.
                    b.Property<string>("Entry")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogTypeID")
                        .HasColumnType("uniqueidentifier");

                    // Processed is an indexed bit, so queries can select rows by their Processed
                    // value without scanning the table.
                    b.Property<bool>("Processed")
                        .HasColumnType("bit");

                    // ReleaseID is an int because it references IntegrationRelease, whose key is
                    // an identity int rather than a Guid.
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

                    // Table name LogEntries, which differs from the type name LogEntryBlob. Raw
                    // SQL must use the table name.
                    b.ToTable("LogEntries");
                });

            // Handshake log rows. They share the Kid, Rid, Token and Timestamp shape of device
            // entries and link to their parent through LogEntryID.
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

                    // LogEntryID is required and points at LogEntries. Its delete behaviour is
                    // ClientCascade, set in the relationship section.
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

                    b.ToTable("LogHandshakeEntries");
                });

            // ICMP log rows, with exactly the same columns and indexes as handshake rows but in
            // their own table, LogICMPEntries.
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

                    b.ToTable("LogICMPEntries");
                });

            // Microphone log rows, the widest of the typed entries. They point at LogEntries,
            // LogMicrophoneTypes and LogTypes and carry a MicrophoneID and an EventDate.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // EventDate is kept apart from Created and Updated, so the event's own time is
                    // stored separately from the row's write time.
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

                    // MicrophoneID is an indexed int with no relation configured, so the database
                    // does not check it against any other table.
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

                    b.ToTable("LogMicrophoneEntries");
                });

            // Lookup of microphone event kinds, with the same column limits and unique indexes as
            // LogDeviceTypes.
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

                    // Abbr and Name are each unique, and the pair is unique too. Among these, the
                    // Name index is the one that forces Up to delete old rows first.
                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogMicrophoneTypes");

                    // Four seed rows, matching the values Up inserts. RejectRequest is listed
                    // first here, while Up lists rows in key order; the result in the table is the
                    // same.
                    b.HasData(
                        new
                        {
                            Id = new Guid("4f367750-5ccf-4061-83a2-073ccd143e79"),
                            Abbr = "RejectRequest-2023-01-13 09:39:14.661269",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2814),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2816)
                        },
                        new
                        {
                            Id = new Guid("1a6a6646-fa99-4106-91d3-a62d7e93ca2e"),
                            Abbr = "CancelWaiting-2023-01-13 09:39:14.661282",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2830),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2831)
                        },
                        new
                        {
                            Id = new Guid("db420bd3-d241-45e2-a5c3-1b337488d395"),
                            Abbr = "MicrophoneOff-2023-01-13 09:39:14.661283",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2841),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2843)
                        },
                        new
                        {
                            Id = new Guid("d538b3b8-8ea7-483c-a1ef-a44cb3ca6040"),
                            Abbr = "MicrophoneOn-2023-01-13 09:39:14.661284",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2853),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2854)
                        });
                });

            // Top-level log categories. LogEntries rows and microphone entries both refer to them.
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

                    // Unique indexes on Abbr, on Name and on the pair, the same shape as the other
                    // lookup tables.
                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogTypes");

                    // Nine seed rows, one per Name, with the keys Up inserts. Each Description is
                    // "Logs of " followed by the Name, except Device, whose Description uses the
                    // lowercase "device".
                    b.HasData(
                        new
                        {
                            Id = new Guid("218c4d85-ed7d-4fbc-8b44-86c5b762834f"),
                            Abbr = "Device-2023-01-13 09:39:14.661218",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2354),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2356)
                        },
                        new
                        {
                            Id = new Guid("f2e13411-ae81-46f1-8b22-cd4354f74416"),
                            Abbr = "Integration-2023-01-13 09:39:14.661236",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2372),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2374)
                        },
                        new
                        {
                            Id = new Guid("4932a37b-0b2d-4f7d-adf0-a38a21cbdf89"),
                            Abbr = "Camera-2023-01-13 09:39:14.661237",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2386),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2388)
                        },
                        new
                        {
                            Id = new Guid("c57a2327-b415-4d11-81dc-784d1512d4c8"),
                            Abbr = "Settings-2023-01-13 09:39:14.661239",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2398),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2400)
                        },
                        new
                        {
                            Id = new Guid("d3f56f40-e424-4918-89ed-1579f1351093"),
                            Abbr = "Microphone-2023-01-13 09:39:14.661240",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2411),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2413)
                        },
                        new
                        {
                            Id = new Guid("54ed74a3-c889-4363-8ca7-36f617a64128"),
                            Abbr = "NFC-2023-01-13 09:39:14.661241",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2425),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2426)
                        },
                        new
                        {
                            Id = new Guid("c3e13cc2-c742-4316-aff5-033bf6cce0cb"),
                            Abbr = "Voting-2023-01-13 09:39:14.661243",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2437),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2438)
                        },
                        new
                        {
                            Id = new Guid("2328c35d-73a1-488f-8a95-55355d0a91e7"),
                            Abbr = "Handshake-2023-01-13 09:39:14.661245",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2464),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2465)
                        },
                        new
                        {
                            Id = new Guid("c30a6f9a-8ab1-4ff2-91bd-bddf65033997"),
                            Abbr = "ICMP-2023-01-13 09:39:14.661246",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2476),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2478)
                        });
                });

            // Vote log rows. Each one links to its parent LogEntries row and to one
            // LogVoteResultTypes row through ResultTypeID.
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

                    // In this table MicrophoneID is a plain int without an index of its own,
                    // unlike in LogMicrophoneEntries.
                    b.Property<int>("MicrophoneID")
                        .HasColumnType("int");

                    // ResultTypeID is required, so every vote row names exactly one result type.
                    // Its NoAction relation stops a result type from being deleted while votes use
                    // it.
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

                    b.ToTable("LogVoteEntries");
                });

            // Lookup of vote results. It is the only lookup here with an integer Value column.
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

                    // Value is an int, and the seeds use 0, 1 and 2.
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

                    // Value is unique, so no two result types can share a number, and the seed
                    // rows' Values 0 to 2 cannot be duplicated.
                    b.HasIndex("Value")
                        .IsUnique();

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogVoteResultTypes");

                    // Three seed rows, mapping Za to Value 0, Przeciw to 1 and Wstrzymuje się to
                    // 2.
                    b.HasData(
                        new
                        {
                            Id = new Guid("9c83c9ca-0d4a-47f2-b1aa-ed1225c3ea9d"),
                            Abbr = "Za-2023-01-13 09:39:14.661297",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2985),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2987),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("68622127-77be-4e5b-be16-8e89e867b06f"),
                            Abbr = "Przeciw-2023-01-13 09:39:14.661299",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2999),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3000),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("03a864e9-e31e-496d-8f43-7a43b7f0b64e"),
                            Abbr = "Wstrzymuje się-2023-01-13 09:39:14.661300",
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3016),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3019),
                            Value = 2
                        });
                });

            // Languages use an int identity key rather than a Guid, which is why Up and Down
            // address them with keyValue 1, 2 and 3.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Makes Id an IDENTITY column under the seed 1, increment 1 default. For the
                    // seeded rows with explicit Ids, EF Core switches IDENTITY_INSERT on around
                    // the insert.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Culture is required and capped at 15 characters; "en-US" uses 5 of them.
                    b.Property<string>("Culture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // This Description has no IsRequired, so it is nullable, unlike the
                    // Descriptions of the lookup tables.
                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // ShortCulture holds the two-letter part in the seeds, such as "en", and is
                    // unique like Culture and Name.
                    b.Property<string>("ShortCulture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    // Culture, Name and ShortCulture are each unique, so a second "en-US" or a
                    // second "en" is rejected.
                    b.HasIndex("Culture")
                        .IsUnique();

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ShortCulture")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // The pair Name plus Culture is unique as well, which already follows from
                    // either column being unique on its own.
                    b.HasIndex("Name", "Culture")
                        .IsUnique();

                    b.ToTable("Languages");

                    // Three seed languages with fixed Ids 1 to 3. Their Created and Updated values
                    // match what Up writes with UpdateData.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1754),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1811)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1816),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1819)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1822),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1824)
                        });
                });

            // Integration releases, keyed by identity int. Log entries and release change notes
            // both refer to these rows.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Checksum is required, up to 255 characters, and unique, so one checksum
                    // cannot belong to two releases.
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

                    // The unique Checksum and Version pair is implied by either column's own
                    // unique index.
                    b.HasIndex("Checksum", "Version")
                        .IsUnique();

                    b.ToTable("IntegrationReleases");
                });

            // Per-language change notes for a release. Each row links to one Language and one
            // IntegrationRelease.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationReleaseChanges", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Change is required nvarchar(max) text.
                    b.Property<string>("Change")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // LanguageID and ReleaseID are int foreign keys, matching the identity keys of
                    // Languages and IntegrationReleases.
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

                    b.ToTable("IntegrationReleaseChanges");
                });

            // Stored resources, with a name, a description, two paths and a size.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.Resource", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // AbsolutePath and RelativePath are both required and limited to 200
                    // characters. A path longer than that cannot be stored.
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

                    // Size is decimal(20,0): up to 20 integer digits and no fraction. That is
                    // enough for 18446744073709551615, the largest unsigned 64-bit value.
                    b.Property<decimal>("Size")
                        .HasColumnType("decimal(20,0)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    // Resources index only Created, IsDeleted and Updated. Name is not indexed or
                    // unique here, unlike ResourceTypes.Name.
                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Updated");

                    b.ToTable("Resources");
                });

            // Resource types, a lookup with Name and Description but no Abbr column.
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

                    // Name allows 255 characters and is unique, so "Archive (.zip)" and "Image"
                    // can each appear only once.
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

                    b.ToTable("ResourceTypes");

                    // The two seed rows Up inserts and Down deletes. Their keys must match those
                    // calls for Down to remove them.
                    b.HasData(
                        new
                        {
                            Id = new Guid("45ba4f99-022a-44bb-bacf-ea6a7c8dc645"),
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3281),
                            Description = "Plik archiwum .zip",
                            IsDeleted = false,
                            Name = "Archive (.zip)",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3285)
                        },
                        new
                        {
                            Id = new Guid("1ae3830e-7b33-44ac-8060-cccef2087cca"),
                            Created = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3288),
                            Description = "Plik grafiki",
                            IsDeleted = false,
                            Name = "Image",
                            Updated = new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3289)
                        });
                });

            // Second pass over entities, setting up relationships. Calling Entity again with the
            // same type name adds to the configuration built above instead of creating a new
            // entity.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    // Each device entry needs a LogEntries parent. NoAction means neither the
                    // database nor EF Core deletes device entries when their parent goes; such a
                    // delete is refused while entries remain.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "Entry")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("EntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // The device type link is required and uses NoAction, so a device type with
                    // entries cannot be deleted. This is what Up's and Down's DeleteData calls
                    // depend on.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", "LogDeviceType")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("LogDeviceTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Entry");

                    b.Navigation("LogDeviceType");
                });

            // Relationships of LogEntries rows: each one belongs to one LogType and one release.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    // LogType is required with NoAction. Its inverse collection LogType.LogEntries
                    // holds only LogEntries rows, not microphone entries.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Release is required, so a log entry cannot be saved without an existing
                    // IntegrationRelease. Deleting a release with log entries is refused.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("LogEntries")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogType");

                    b.Navigation("Release");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogHandshakeEntry", b =>
                {
                    // ClientCascade means EF Core deletes the handshake rows it is tracking when
                    // their LogEntries parent is deleted through the context. The database
                    // constraint itself does not cascade. Untracked children therefore still block
                    // a delete issued through the context.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("HandshakeEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogICMPEntry", b =>
                {
                    // ICMP entries follow the same ClientCascade rule as handshake entries.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("ICMPEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneEntry", b =>
                {
                    // Microphone entries cascade only on the client side from their LogEntries
                    // parent.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("MicrophoneEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    // The microphone type link is NoAction, so a microphone type that is still in
                    // use cannot be removed.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", "LogMicrophoneType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogMicrophoneTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // WithMany() with no argument gives LogType no collection for this relation.
                    // From a LogType, microphone entries are reachable only through a query on
                    // their LogTypeID.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany()
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("LogMicrophoneType");

                    b.Navigation("LogType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteEntry", b =>
                {
                    // Vote entries cascade on the client side from their LogEntries parent, like
                    // the other typed entries.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();

                    // The result type link is NoAction, so a LogVoteResultTypes row is protected
                    // while any vote uses it.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", "ResultType")
                        .WithMany("VoteEntries")
                        .HasForeignKey("ResultTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("ResultType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationReleaseChanges", b =>
                {
                    // Change notes need a Language. NoAction keeps a language with notes from
                    // being deleted.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", "Language")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("LanguageID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Change notes need a release, with NoAction as well. A release therefore
                    // cannot be deleted while notes or log entries refer to it.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Language");

                    b.Navigation("Release");
                });

            // Declares the inverse collections. DeviceEntries here is the other end of the
            // LogDeviceTypeID relation above.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Navigation("DeviceEntries");
                });

            // LogEntries rows expose five collections, one per typed entry table. Each matches a
            // WithMany name used in the relations above.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Navigation("DeviceEntries");

                    b.Navigation("HandshakeEntries");

                    b.Navigation("ICMPEntries");

                    b.Navigation("MicrophoneEntries");

                    b.Navigation("VoteEntries");
                });

            // LogEntries on LogMicrophoneType is the inverse of the microphone entries' type link.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", b =>
                {
                    b.Navigation("LogEntries");
                });

            // LogType.LogEntries holds only the LogEntries rows linked through LogTypeID.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            // VoteEntries lists the votes that carry this result type.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", b =>
                {
                    b.Navigation("VoteEntries");
                });

            // A Language's ReleaseChanges collects the change notes written in it.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            // A release reaches both its log entries and its change notes through these two
            // collections.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("LogEntries");

                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
