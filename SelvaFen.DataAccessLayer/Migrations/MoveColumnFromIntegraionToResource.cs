/*
 * Moves the release checksum from IntegrationReleases into Resources and reseeds four log lookup
 * tables under new Ids; the bracketed raw SQL and nvarchar types tie it to SQL Server. Up drops
 * the two indexes on IntegrationReleases.Checksum, deletes the old seed rows, adds
 * Resources.Checksum, copies each release checksum onto the resource its FileID names, drops the
 * old column, rewrites Languages timestamps and inserts the new seeds. Down deletes the new seeds,
 * drops Resources.Checksum, re-adds the release column empty, restores the old timestamps and
 * rows, then rebuilds both indexes. The copy must sit between AddColumn and DropColumn, or the
 * checksums are lost.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class MoveColumnFromIntegraionToResource : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This index covers Checksum, and SQL Server will not drop a column that an index
            // still references, so both indexes must go before the DropColumn below.
            migrationBuilder.DropIndex(
                name: "IX_IntegrationReleases_Checksum",
                table: "IntegrationReleases");

            // This is the composite unique index on Checksum and Version. It must also be dropped
            // first; Version keeps its own unique index in the target model.
            migrationBuilder.DropIndex(
                name: "IX_IntegrationReleases_Checksum_Version",
                table: "IntegrationReleases");

            // These old seed rows are removed before the replacements are inserted. Name, Abbr and
            // (Name, Abbr) are unique on every lookup table, so inserting the new rows first would
            // collide on Name. In the model, the foreign keys from LogDeviceEntries, LogEntries,
            // LogMicrophoneEntries and LogVoteEntries to these tables are OnDelete Cascade.
            // Deleting a type row therefore also deletes every entry row that references its Id.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("3091f710-c6f0-404f-86fc-9c76fe19d6b0"));

            // This is the second and last LogDeviceTypes row removed. Down puts it back under this
            // same Id as Disconnected, while Up reinserts Disconnected under
            // 9ca64568-d4c3-4d1a-be02-9ab690321de3, so only the Name carries across, not the key.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("c41cc5a3-3209-47ed-88ff-11a85d9f066c"));

            // First of four LogMicrophoneTypes rows, matched to the later insert by Name rather
            // than by Id. Down shows this Id holding CancelWaiting, and Up brings CancelWaiting
            // back as 81ff8ec6-a4c1-4633-9d69-5aa22fb21b85.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("85bd67b1-13e6-49b3-8eb0-0077ddaabb97"));

            // Down restores this Id as MicrophoneOff; the replacement MicrophoneOff row inserted
            // later in Up carries bcbbc4f3-c729-42dc-ba9e-da22775ad20c instead.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("897bd49f-d9c2-4f53-b76e-a00a46dbe437"));

            // Down restores this Id as RejectRequest, whose new row in Up is
            // 49eaa00f-41bd-479d-bd6b-586e54224fe4.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("96e38172-a40d-4385-aa01-a5609381e108"));

            // Last of the four microphone rows: MicrophoneOn in Down, reinserted by Up as
            // e308ac22-5c18-4a77-9ecc-bf58c48a4c65. Once all four are gone the table holds none of
            // the four Names that the insert below uses.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("d769d88e-3702-4e33-8cf1-1a0a9f2f6dff"));

            // Deleting a LogTypes row cascades to the LogEntries rows that point at it. It also
            // cascades to the LogMicrophoneEntries rows that reference it through LogTypeID.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("26ec6c59-0073-46df-8fd5-54fd3b9b5952"));

            // Down restores this Id as the Integration log type; Up's replacement for Integration
            // is 789a8667-5bd6-439c-a20b-595e03f71860.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("32c6de61-d1a0-4c33-a8df-0f5ce4b97493"));

            // Down restores this Id as Microphone; its new counterpart in Up is
            // faf81992-0b84-46b8-8bd9-4527db00e318.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4303dbf0-8607-4295-b9f2-ca1999f72c9c"));

            // Down restores this Id as Camera; Up reinserts Camera as
            // 2b7ad842-6b17-431f-9f52-dba4e5911c60.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("706129e9-7afc-487a-a690-06026117fb6d"));

            // Down restores this Id as Device, the one log type whose Description is lowercase,
            // "Logs of device"; Up keeps that text and gives Device the Id
            // a33a49ee-0c02-4f43-9963-e3ae8c963307.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("7f0dca16-0231-4dcb-9b83-fe8b7ce89a62"));

            // Down restores this Id as NFC; Up's NFC row uses
            // c043e611-2ff7-4aba-bc68-65329dbe672a.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("8fd9760d-f98a-4189-92ec-0e08507c8863"));

            // Down restores this Id as ICMP; Up reinserts it as
            // 56ed2912-4a62-4c26-a9c1-361b13406bed.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a9cec500-e689-474b-9432-f30d148b45f3"));

            // Down restores this Id as Settings; the new Settings row in Up is
            // a6832dcb-9de0-4138-9c9b-6fa649c009a3.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c385f15f-39b4-4411-86a9-1f7172e2fa64"));

            // Ninth and last LogTypes deletion, Voting in Down and
            // 3f202c9f-a314-4be0-82bd-3cb8c561c667 in Up. With the Handshake row above, all nine
            // Names are cleared before the nine-row insert.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e8e5b2e8-7f1c-4e9e-8352-91005d53c733"));

            // Value is uniquely indexed. The old rows holding 0, 1 and 2 must be gone before the
            // new rows reuse those values.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("539309e8-87a8-4173-85d6-0318a45f1640"));

            // Down restores this Id as Za with Value 0; Up reinserts Za with the same Value under
            // 64f92d58-8a25-4b66-9c3f-645031a235d3.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("da6349fa-4b51-46e4-a89a-5c2b6d2d5f47"));

            // Down restores this Id as Wstrzymuje się with Value 2; its replacement in Up is
            // 04585550-b73e-48cd-94bb-60e5ce45e53b, still Value 2.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("ede7c87e-6ac7-4b49-97c7-54fedfd14e6e"));

            // The column is non-nullable, so existing Resources rows need a default. A file that
            // a release points at then takes that release's checksum; any other file keeps the
            // empty string until it is written again. No index is created on Resources.Checksum.
            migrationBuilder.AddColumn<string>(
                name: "Checksum",
                table: "Resources",
                type: "nvarchar(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");

            // Copies each release checksum onto the resource whose Id equals the release's FileID,
            // through an inner join. A resource with no release pointing at it is not touched and
            // keeps the empty default. For example, a release whose FileID names resource R and
            // whose checksum is "abc" leaves R.Checksum = "abc". When several releases share one
            // FileID, SQL Server's UPDATE ... FROM writes only one of their checksums, and which
            // one is not defined. This must run after the AddColumn above and before the
            // DropColumn below.
            migrationBuilder.Sql("UPDATE [r] SET [r].[Checksum] = [ir].[Checksum] FROM [Resources] AS [r] INNER JOIN [IntegrationReleases] AS [ir] ON [ir].[FileID] = [r].[Id];");

            // The release checksums are dropped only once they stand in Resources.
            migrationBuilder.DropColumn(
                name: "Checksum",
                table: "IntegrationReleases");

            // Only Created and Updated change. Language Ids 1 to 3 stay fixed, so the LanguageID
            // foreign keys in IntegrationReleaseChanges remain valid.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8317), new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8400) });

            // Language 2 is written the same way as language 1. AddTicks counts 100-nanosecond
            // ticks, so AddTicks(8404) adds 0.8404 ms to the 695 ms given in the constructor.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8404), new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8406) });

            // Language 3: Created and Updated differ by 2 ticks (8408 to 8410), or 200 ns. In all
            // three Languages rows Updated stays later than Created; for language 1 the gap is 83
            // ticks.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8408), new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(8410) });

            // The new rows use fresh Ids with the same Names. Each Abbr is the Name plus a
            // timestamp, for example "Connected-2023-01-13 20:36:33.695945", which keeps Abbr
            // unique even when Names repeat across reseeds. Any stored LogDeviceTypeID from before
            // this step no longer matches a row.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("6c372487-0436-4f32-a51d-4548642d426e"), "Connected-2023-01-13 20:36:33.695945", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9471), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9473) },
                    { new Guid("9ca64568-d4c3-4d1a-be02-9ab690321de3"), "Disconnected-2023-01-13 20:36:33.695947", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9484), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9486) }
                });

            // Each insert must run after the matching deletes above; otherwise the unique Name
            // index on LogMicrophoneTypes rejects the batch.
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

            // There are nine log types, matching the nine rows deleted above one for one by Name.
            // Only the Ids and timestamps differ.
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

            // Value maps the vote outcome to an integer: Za = 0, Przeciw = 1, Wstrzymuje się = 2.
            // These numbers are the unique key, and they are identical to the deleted rows.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("04585550-b73e-48cd-94bb-60e5ce45e53b"), "Wstrzymuje się-2023-01-13 20:36:33.695934", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9353), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9355), 2 },
                    { new Guid("64f92d58-8a25-4b66-9c3f-645031a235d3"), "Za-2023-01-13 20:36:33.695931", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9328), "Głos za", false, "Za", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9330), 0 },
                    { new Guid("8e7df762-01a4-4ea8-87be-48e3cc4866b5"), "Przeciw-2023-01-13 20:36:33.695933", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9341), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 20, 36, 33, 695, DateTimeKind.Local).AddTicks(9342), 1 }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up in reverse. The new seed rows are removed first so that the old Ids
            // can be reinserted without breaking the unique Name, Abbr and Value indexes. The
            // cascade deletes described in Up apply here as well.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("6c372487-0436-4f32-a51d-4548642d426e"));

            // Second new device type, Disconnected, which Up inserted. Once both are gone the
            // Names Connected and Disconnected are free for the reinsert of the old Ids later in
            // Down.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("9ca64568-d4c3-4d1a-be02-9ab690321de3"));

            // The four LogMicrophoneTypes deletions remove exactly the Ids that Up inserted:
            // RejectRequest here, then CancelWaiting, MicrophoneOff and MicrophoneOn.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("49eaa00f-41bd-479d-bd6b-586e54224fe4"));

            // CancelWaiting as inserted by Up; Down brings it back as
            // 85bd67b1-13e6-49b3-8eb0-0077ddaabb97.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("81ff8ec6-a4c1-4633-9d69-5aa22fb21b85"));

            // MicrophoneOff as inserted by Up; Down reinserts 897bd49f-d9c2-4f53-b76e-a00a46dbe437
            // in its place.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("bcbbc4f3-c729-42dc-ba9e-da22775ad20c"));

            // MicrophoneOn as inserted by Up, the last microphone row to be cleared before the old
            // four return.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("e308ac22-5c18-4a77-9ecc-bf58c48a4c65"));

            // Camera as inserted by Up. The nine LogTypes deletions here mirror, by Name, the nine
            // inserts in Up, so no Name is left behind to clash with the reinsert further down.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2b7ad842-6b17-431f-9f52-dba4e5911c60"));

            // Voting as inserted by Up; it returns later in Down as
            // e8e5b2e8-7f1c-4e9e-8352-91005d53c733.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("3f202c9f-a314-4be0-82bd-3cb8c561c667"));

            // ICMP as inserted by Up; a9cec500-e689-474b-9432-f30d148b45f3 takes its place in
            // Down.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("56ed2912-4a62-4c26-a9c1-361b13406bed"));

            // Integration as inserted by Up; 32c6de61-d1a0-4c33-a8df-0f5ce4b97493 replaces it
            // later in Down.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("789a8667-5bd6-439c-a20b-595e03f71860"));

            // Handshake as inserted by Up; Down restores 26ec6c59-0073-46df-8fd5-54fd3b9b5952.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("85ab3a69-a9c4-4100-8d70-3d68dedc9622"));

            // Device as inserted by Up; Down restores 7f0dca16-0231-4dcb-9b83-fe8b7ce89a62.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a33a49ee-0c02-4f43-9963-e3ae8c963307"));

            // Settings as inserted by Up; Down restores c385f15f-39b4-4411-86a9-1f7172e2fa64.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a6832dcb-9de0-4138-9c9b-6fa649c009a3"));

            // NFC as inserted by Up; Down restores 8fd9760d-f98a-4189-92ec-0e08507c8863.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c043e611-2ff7-4aba-bc68-65329dbe672a"));

            // Microphone as inserted by Up; this is the ninth LogTypes deletion, after which none
            // of the new Ids remain.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("faf81992-0b84-46b8-8bd9-4527db00e318"));

            // Wstrzymuje się with Value 2, as inserted by Up. All three vote rows must go before
            // the reinsert, because the old rows reuse Values 0, 1 and 2.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("04585550-b73e-48cd-94bb-60e5ce45e53b"));

            // Za with Value 0, as inserted by Up.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("64f92d58-8a25-4b66-9c3f-645031a235d3"));

            // Przeciw with Value 1, as inserted by Up; after this the Value column holds none of
            // 0, 1 and 2.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("8e7df762-01a4-4ea8-87be-48e3cc4866b5"));

            // Checksum data in Resources is discarded here. It is not moved back to
            // IntegrationReleases.
            migrationBuilder.DropColumn(
                name: "Checksum",
                table: "Resources");

            // Every existing release row gets an empty-string checksum from this default.
            migrationBuilder.AddColumn<string>(
                name: "Checksum",
                table: "IntegrationReleases",
                type: "nvarchar(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");

            // This restores the earlier timestamps only. Ids and cultures are untouched.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7336), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7370) });

            // Language 2 returns to its earlier Created and Updated, 2 ticks apart (7374 to 7376).
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7374), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7376) });

            // Language 3 returns to its earlier timestamps. After these three updates the
            // Languages rows match what they held before Up ran.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7435), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7437) });

            // These reinserts restore the Ids from before Up ran. Entry rows removed by the
            // cascade in Up are not restored.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("3091f710-c6f0-404f-86fc-9c76fe19d6b0"), "Connected-2023-01-13 18:51:11.889819", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8207), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8209) },
                    { new Guid("c41cc5a3-3209-47ed-88ff-11a85d9f066c"), "Disconnected-2023-01-13 18:51:11.889821", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8223), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8224) }
                });

            // Restores the four pre-Up microphone rows with their own Abbr strings. The unique
            // Name index accepts them only because Down deleted the four new rows at its start;
            // running this block first would fail on each Name.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("85bd67b1-13e6-49b3-8eb0-0077ddaabb97"), "CancelWaiting-2023-01-13 18:51:11.889797", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7977), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7979) },
                    { new Guid("897bd49f-d9c2-4f53-b76e-a00a46dbe437"), "MicrophoneOff-2023-01-13 18:51:11.889798", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7989), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7991) },
                    { new Guid("96e38172-a40d-4385-aa01-a5609381e108"), "RejectRequest-2023-01-13 18:51:11.889795", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7965), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7967) },
                    { new Guid("d769d88e-3702-4e33-8cf1-1a0a9f2f6dff"), "MicrophoneOn-2023-01-13 18:51:11.889799", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8000), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8002) }
                });

            // Restores the nine pre-Up log types under their old Ids, for example Handshake as
            // 26ec6c59-0073-46df-8fd5-54fd3b9b5952. Names, Descriptions and IsDeleted match Up's
            // rows; only Ids, Abbr and timestamps differ.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("26ec6c59-0073-46df-8fd5-54fd3b9b5952"), "Handshake-2023-01-13 18:51:11.889783", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7843), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7845) },
                    { new Guid("32c6de61-d1a0-4c33-a8df-0f5ce4b97493"), "Integration-2023-01-13 18:51:11.889776", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7773), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7775) },
                    { new Guid("4303dbf0-8607-4295-b9f2-ca1999f72c9c"), "Microphone-2023-01-13 18:51:11.889780", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7809), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7811) },
                    { new Guid("706129e9-7afc-487a-a690-06026117fb6d"), "Camera-2023-01-13 18:51:11.889777", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7786), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7787) },
                    { new Guid("7f0dca16-0231-4dcb-9b83-fe8b7ce89a62"), "Device-2023-01-13 18:51:11.889765", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7746), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7748) },
                    { new Guid("8fd9760d-f98a-4189-92ec-0e08507c8863"), "NFC-2023-01-13 18:51:11.889781", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7821), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7823) },
                    { new Guid("a9cec500-e689-474b-9432-f30d148b45f3"), "ICMP-2023-01-13 18:51:11.889784", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7855), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7856) },
                    { new Guid("c385f15f-39b4-4411-86a9-1f7172e2fa64"), "Settings-2023-01-13 18:51:11.889779", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7798), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7799) },
                    { new Guid("e8e5b2e8-7f1c-4e9e-8352-91005d53c733"), "Voting-2023-01-13 18:51:11.889782", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7832), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7834) }
                });

            // Restores the three vote result rows with Values Przeciw = 1, Za = 0 and Wstrzymuje
            // się = 2, the same mapping Up used. The Values are free again only because the
            // deletions at the start of Down removed the rows that held them.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("539309e8-87a8-4173-85d6-0318a45f1640"), "Przeciw-2023-01-13 18:51:11.889810", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8109), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8111), 1 },
                    { new Guid("da6349fa-4b51-46e4-a89a-5c2b6d2d5f47"), "Za-2023-01-13 18:51:11.889808", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8096), "Głos za", false, "Za", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8098), 0 },
                    { new Guid("ede7c87e-6ac7-4b49-97c7-54fedfd14e6e"), "Wstrzymuje się-2023-01-13 18:51:11.889811", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8122), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8124), 2 }
                });

            // The indexes are recreated only after the column exists again. This unique index
            // requires Checksum to be distinct across all IntegrationReleases rows, so it succeeds
            // only while at most one row holds the empty-string default.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationReleases_Checksum",
                table: "IntegrationReleases",
                column: "Checksum",
                unique: true);

            // The composite index is created last. It needs both Checksum and Version to be
            // present, and it is subject to the same distinctness precondition on the existing
            // rows.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationReleases_Checksum_Version",
                table: "IntegrationReleases",
                columns: new[] { "Checksum", "Version" },
                unique: true);
        }
    }
}
