/*
 * Up links IntegrationReleases to Resources through a new nullable FileID column, and Down removes
 * that link again. Alongside the schema change, Up replaces twenty reference rows in
 * LogDeviceTypes, LogMicrophoneTypes, LogTypes, LogVoteResultTypes and ResourceTypes. Each new row
 * keeps the Name and Description of the row it replaces but gets a new Id, Abbr and timestamps. Up
 * also rewrites the Created and Updated values of Languages rows 1 to 3. Down deletes every row Up
 * inserted and reinserts every row Up deleted under the same Ids, undoing the schema steps in
 * reverse order. Entity Framework Core calls Up when the migration is applied and Down when it is
 * reverted, so the two methods must stay exact inverses for a round trip to leave the same rows
 * and columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class AddRelationBetweenIntegrationReleaseAndResource : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each of these twenty deletes removes one row by its Id primary key: two from
            // LogDeviceTypes, four from LogMicrophoneTypes, nine from LogTypes, three from
            // LogVoteResultTypes and two from ResourceTypes. Every removed Name returns in the
            // InsertData blocks below under a new Id. Nothing in this migration rewrites other
            // columns that may still hold the old Ids.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"));

            // The four LogMicrophoneTypes rows removed here are RejectRequest, CancelWaiting,
            // MicrophoneOn and MicrophoneOff, judging by the rows Down puts back under these Ids.
            // Up inserts those same four Names again below, so only their keys and Abbr values
            // change.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("2b996910-0622-4d54-b8f8-30c5cd68e8c6"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("367a75b3-7a8c-4b67-8732-42a172f4070f"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("63aa0633-66fc-4fe7-ae28-92a894a0a828"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("80542363-6042-4d49-87f5-7db0b1d012c8"));

            // LogTypes loses nine rows, the largest group. The same nine Names are inserted again
            // further down, so a lookup by Name still finds one row each after Up. A lookup by any
            // of these nine Ids finds nothing.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("09fb17d1-8aec-4b18-8ac5-8095e593bb82"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2bfe502a-c1c6-40da-bd81-30e4af136451"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("40fc95cd-0e4e-4c0a-9275-b4b2afaeffae"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("5920fc64-df52-4fac-a3b7-a8494fa93f6d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("6617d37e-bb36-4598-b2dc-df15ea33d3d5"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a72080b8-6ac4-4214-a5ca-351f57ef9416"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("cb53bd75-97f9-4678-bc52-f05fd773d413"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("cf7d03aa-a525-4027-89c1-48e7a6348ce1"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("dc394ed0-7d36-452b-964a-ad404cf10a25"));

            // LogVoteResultTypes rows also carry an integer Value. The deleted and reinserted rows
            // keep the same Name-to-Value pairing (Za 0, Przeciw 1, Wstrzymuje się 2), so code
            // that reads Value sees no change, only a new Id.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("3b7978a7-cfa5-478d-8d55-bba85528a888"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("71dfe8dc-c867-4b93-b025-e3357a420ea3"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("9dd247e8-192c-465a-a6ca-2355ad3e3d85"));

            // ResourceTypes rows have no Abbr column, unlike the log tables. The two rows removed
            // here are the Archive (.zip) and Image types, and Up inserts both again with new Ids.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"));

            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"));

            // FileID is nullable and has no default, so every existing IntegrationReleases row
            // gets NULL. This lets the foreign key added at the end of Up be created without
            // needing any matching Resources row, and it means a release may have no file. The
            // uniqueidentifier type must match the type of Resources.Id for that key to be
            // created.
            migrationBuilder.AddColumn<Guid>(
                name: "FileID",
                table: "IntegrationReleases",
                type: "uniqueidentifier",
                nullable: true);

            // The three Languages updates change only Created and Updated, keyed by integer Id 1,
            // 2 and 3 rather than by Guid. Each DateTime is built from a whole-millisecond literal
            // and then shifted with AddTicks, where one tick is 100 nanoseconds. For example,
            // AddTicks(6731) adds 673,100 ns, about 0.673 ms, to the base value.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6731), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6763) });

            // For row 2, Updated is built with 6768 ticks and Created with 6767, so Updated lands
            // exactly 1 tick (100 ns) after Created.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6767), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6768) });

            // No other Languages column is touched here or in Down. Applying and reverting
            // therefore changes only these two timestamp columns of rows 1 to 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6771), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6772) });

            // Each InsertData passes a two-dimensional object array whose entries follow the order
            // of the columns array: Id, Abbr, Created, Description, IsDeleted, Name, Updated. A
            // change to the columns array must be mirrored in every value row, or values land in
            // the wrong columns. IsDeleted is false for every inserted row.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("3fe3d6ca-98a3-41ea-847f-596b0a61039d"), "Disconnected-2023-01-13 12:49:32.706761", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7624), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7625) },
                    { new Guid("ffffc830-ede2-490d-8b9d-b1d33e3f3795"), "Connected-2023-01-13 12:49:32.706760", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7612), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7613) }
                });

            // Abbr in these rows is the Name, a hyphen and a timestamp text. Abbr values therefore
            // differ between the rows Up inserts and the rows Down restores, even for the same
            // Name, and a lookup by an old Abbr finds nothing after Up.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("6f16c8b1-9278-431c-a2aa-1ac63e590896"), "RejectRequest-2023-01-13 12:49:32.706726", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7355), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7357) },
                    { new Guid("7db356b9-ae85-46ca-ad33-ecf11d80eeef"), "CancelWaiting-2023-01-13 12:49:32.706736", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7373), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7375) },
                    { new Guid("bad58e59-a326-4451-8f07-8d5e282db24a"), "MicrophoneOn-2023-01-13 12:49:32.706738", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7395), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7397) },
                    { new Guid("cec9f29f-8358-4efd-bf6b-93edfaad0941"), "MicrophoneOff-2023-01-13 12:49:32.706737", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7385), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7386) }
                });

            // The nine LogTypes rows are listed in ascending order of Id, not by Name or Created.
            // Because every Id is given explicitly, insert order has no effect on the keys.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("0c9bcda9-5eac-44bc-ad4b-00a0afba03a2"), "Settings-2023-01-13 12:49:32.706710", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7111), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7113) },
                    { new Guid("3da0d1f3-305d-4cf7-91b5-210feec0e0c3"), "Microphone-2023-01-13 12:49:32.706711", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7123), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7124) },
                    { new Guid("418aff5f-224a-46a8-9c6d-a56f7d1fc3bc"), "Device-2023-01-13 12:49:32.706697", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7062), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7064) },
                    { new Guid("481c8e0d-5388-4ccc-b6da-78b996cb628b"), "Voting-2023-01-13 12:49:32.706714", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7154), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7155) },
                    { new Guid("6ba0e4db-a366-4ffb-a3da-12fb5ac9c130"), "ICMP-2023-01-13 12:49:32.706716", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7175), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7176) },
                    { new Guid("98ff6cc9-d733-4748-9367-33bd9f1ac87d"), "NFC-2023-01-13 12:49:32.706712", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7143), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7144) },
                    { new Guid("a30f5a9e-1d7b-498e-9597-cc337d94a5fb"), "Camera-2023-01-13 12:49:32.706709", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7099), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7101) },
                    { new Guid("ac881ac4-ff67-480d-a058-b86557652e60"), "Handshake-2023-01-13 12:49:32.706715", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7164), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7166) },
                    { new Guid("fe2481a6-f6c2-4281-be00-e662e05a6b31"), "Integration-2023-01-13 12:49:32.706706", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7078), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7079) }
                });

            // This column list adds Value after Updated, so each value row has eight entries and
            // the trailing integer is Value. Name strings such as Wstrzymuje się contain non-ASCII
            // letters and depend on the column storing Unicode text.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("5d7c378e-d186-4023-917e-50c987e11e25"), "Wstrzymuje się-2023-01-13 12:49:32.706752", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7532), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7534), 2 },
                    { new Guid("b2b64a07-65c9-4574-8446-59d4307bff1d"), "Przeciw-2023-01-13 12:49:32.706751", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7521), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7522), 1 },
                    { new Guid("ee18a0dc-63d9-437f-b84a-7adbd10ae247"), "Za-2023-01-13 12:49:32.706749", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7508), "Głos za", false, "Za", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7510), 0 }
                });

            // ResourceTypes takes six columns with no Abbr. Here Image is listed before Archive
            // (.zip) because the rows are ordered by Id.
            migrationBuilder.InsertData(
                table: "ResourceTypes",
                columns: new[] { "Id", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("bdba3406-2ac4-4f69-840d-5a66f4484efa"), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7699), "Plik grafiki", false, "Image", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7701) },
                    { new Guid("be703934-8007-453a-8faa-bb55d3072816"), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7694), "Plik archiwum .zip", false, "Archive (.zip)", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7696) }
                });

            // The index on FileID is created before the foreign key. It serves lookups and joins
            // from IntegrationReleases to Resources, and it lets the database find referencing
            // releases quickly when a Resources row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationReleases_FileID",
                table: "IntegrationReleases",
                column: "FileID");

            // The foreign key ties FileID to Resources.Id. A non-NULL FileID must match an
            // existing Resources.Id, while NULL skips the check, which keeps the existing releases
            // valid. No onDelete argument is passed, so the MigrationBuilder default referential
            // action applies.
            migrationBuilder.AddForeignKey(
                name: "FK_IntegrationReleases_Resources_FileID",
                table: "IntegrationReleases",
                column: "FileID",
                principalTable: "Resources",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down first drops the foreign key and then its index, the reverse of the last two Up
            // steps. Both must be gone before FileID is dropped below, because SQL Server will not
            // drop a column that a constraint or index still depends on.
            migrationBuilder.DropForeignKey(
                name: "FK_IntegrationReleases_Resources_FileID",
                table: "IntegrationReleases");

            // The name here must match the one given to CreateIndex in Up exactly, or the drop
            // cannot find the index.
            migrationBuilder.DropIndex(
                name: "IX_IntegrationReleases_FileID",
                table: "IntegrationReleases");

            // Down deletes all twenty rows Up inserted, by their new Ids, before it reinserts the
            // rows Up removed. As a result, no table holds two rows with the same Name at any step
            // of the rollback.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("3fe3d6ca-98a3-41ea-847f-596b0a61039d"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("ffffc830-ede2-490d-8b9d-b1d33e3f3795"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("6f16c8b1-9278-431c-a2aa-1ac63e590896"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("7db356b9-ae85-46ca-ad33-ecf11d80eeef"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("bad58e59-a326-4451-8f07-8d5e282db24a"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("cec9f29f-8358-4efd-bf6b-93edfaad0941"));

            // These nine deletes cover exactly the nine Ids inserted into LogTypes in Up. If a row
            // is added to or removed from that insert, the matching delete here must change with
            // it, or a rollback leaves a stray row.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("0c9bcda9-5eac-44bc-ad4b-00a0afba03a2"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("3da0d1f3-305d-4cf7-91b5-210feec0e0c3"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("418aff5f-224a-46a8-9c6d-a56f7d1fc3bc"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("481c8e0d-5388-4ccc-b6da-78b996cb628b"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("6ba0e4db-a366-4ffb-a3da-12fb5ac9c130"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("98ff6cc9-d733-4748-9367-33bd9f1ac87d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a30f5a9e-1d7b-498e-9597-cc337d94a5fb"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ac881ac4-ff67-480d-a058-b86557652e60"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("fe2481a6-f6c2-4281-be00-e662e05a6b31"));

            // The three vote result rows deleted here are the Za, Przeciw and Wstrzymuje się rows
            // Up inserted, which Down brings back below under their earlier Ids.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("5d7c378e-d186-4023-917e-50c987e11e25"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("b2b64a07-65c9-4574-8446-59d4307bff1d"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("ee18a0dc-63d9-437f-b84a-7adbd10ae247"));

            // These two ResourceTypes deletes undo the Image and Archive (.zip) rows that Up
            // inserted.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("bdba3406-2ac4-4f69-840d-5a66f4484efa"));

            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("be703934-8007-453a-8faa-bb55d3072816"));

            // FileID is dropped only after its foreign key and index are gone. Dropping it
            // discards every file link stored on IntegrationReleases, and applying Up again brings
            // the column back with NULL in every row.
            migrationBuilder.DropColumn(
                name: "FileID",
                table: "IntegrationReleases");

            // Rollback writes its own Created and Updated pair into each of Languages rows 1 to 3.
            // Updated again sits a few ticks after Created: for row 1, 3600 minus 3565 gives 35
            // ticks, or 3.5 microseconds.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3565), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3600) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3603), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3605) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3608), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3610) });

            // The reinserted LogDeviceTypes rows reuse the Ids Up deleted. After a rollback,
            // anything that stored those Ids finds them again, while Ids taken from the rows Up
            // inserted no longer resolve.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"), "Disconnected-2023-01-13 09:44:57.255452", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4532), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4534) },
                    { new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"), "Connected-2023-01-13 09:44:57.255445", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4518), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4520) }
                });

            // All four microphone Names come back with the Ids Up deleted, listed in ascending Id
            // order. The Abbr and timestamp values here differ from the rows Up inserted.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("2b996910-0622-4d54-b8f8-30c5cd68e8c6"), "CancelWaiting-2023-01-13 09:44:57.255422", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4233), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4235) },
                    { new Guid("367a75b3-7a8c-4b67-8732-42a172f4070f"), "MicrophoneOn-2023-01-13 09:44:57.255425", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4259), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4261) },
                    { new Guid("63aa0633-66fc-4fe7-ae28-92a894a0a828"), "RejectRequest-2023-01-13 09:44:57.255420", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4221), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4223) },
                    { new Guid("80542363-6042-4d49-87f5-7db0b1d012c8"), "MicrophoneOff-2023-01-13 09:44:57.255423", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4244), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4246) }
                });

            // The LogTypes rows come back under the nine Ids Up deleted. Their Names match the
            // nine Names Up inserted one for one: Camera, Device, Handshake, ICMP, Integration,
            // Microphone, NFC, Settings and Voting.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("09fb17d1-8aec-4b18-8ac5-8095e593bb82"), "Settings-2023-01-13 09:44:57.255398", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3992), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3994) },
                    { new Guid("2bfe502a-c1c6-40da-bd81-30e4af136451"), "Microphone-2023-01-13 09:44:57.255405", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4057), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4059) },
                    { new Guid("40fc95cd-0e4e-4c0a-9275-b4b2afaeffae"), "Handshake-2023-01-13 09:44:57.255408", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4092), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4094) },
                    { new Guid("5920fc64-df52-4fac-a3b7-a8494fa93f6d"), "ICMP-2023-01-13 09:44:57.255409", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4109), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4111) },
                    { new Guid("6617d37e-bb36-4598-b2dc-df15ea33d3d5"), "Camera-2023-01-13 09:44:57.255397", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3980), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3982) },
                    { new Guid("a72080b8-6ac4-4214-a5ca-351f57ef9416"), "NFC-2023-01-13 09:44:57.255406", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4069), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4071) },
                    { new Guid("cb53bd75-97f9-4678-bc52-f05fd773d413"), "Voting-2023-01-13 09:44:57.255407", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4081), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4082) },
                    { new Guid("cf7d03aa-a525-4027-89c1-48e7a6348ce1"), "Integration-2023-01-13 09:44:57.255395", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3967), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3968) },
                    { new Guid("dc394ed0-7d36-452b-964a-ad404cf10a25"), "Device-2023-01-13 09:44:57.255385", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3949), "Logs of device", false, "Device", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3951) }
                });

            // Value is the last entry in each row, so in listed order the integers 1, 0 and 2
            // belong to Przeciw, Za and Wstrzymuje się. This is the same pairing Up inserts.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("3b7978a7-cfa5-478d-8d55-bba85528a888"), "Przeciw-2023-01-13 09:44:57.255436", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4369), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4371), 1 },
                    { new Guid("71dfe8dc-c867-4b93-b025-e3357a420ea3"), "Za-2023-01-13 09:44:57.255434", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4357), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4359), 0 },
                    { new Guid("9dd247e8-192c-465a-a6ca-2355ad3e3d85"), "Wstrzymuje się-2023-01-13 09:44:57.255437", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4381), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4382), 2 }
                });

            // The last rollback step puts back the two ResourceTypes rows. Archive (.zip) now
            // comes first because its Id sorts before the Image Id, the opposite of the order in
            // Up.
            migrationBuilder.InsertData(
                table: "ResourceTypes",
                columns: new[] { "Id", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4605), "Plik archiwum .zip", false, "Archive (.zip)", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4608) },
                    { new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4611), "Plik grafiki", false, "Image", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4613) }
                });
        }
    }
}
