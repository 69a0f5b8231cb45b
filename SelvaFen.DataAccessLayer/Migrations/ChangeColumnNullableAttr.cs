/*
 * Makes Resources.Size nullable and reseeds the lookup rows of LogDeviceTypes, LogMicrophoneTypes,
 * LogTypes and LogVoteResultTypes, along with the Created and Updated stamps of three Languages
 * rows. Up removes eighteen seed rows by their current GUID keys, lets Size accept NULL and
 * rewrites the Language timestamps. It then inserts eighteen rows with the same Names,
 * Descriptions and Values under new GUIDs, timestamps and Abbr strings. Down runs the mirror image
 * in the same order: it deletes the GUIDs Up inserted, makes Size NOT NULL again with a default of
 * zero, restores the earlier Language timestamps and reinserts the removed rows under their former
 * keys. The two methods stay inverse only while every key and value listed in one appears
 * unchanged in the other.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class ChangeColumnNullableAttr : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each DeleteData matches one row by its Id column alone. The eighteen keys removed in
            // Up (2 device, 4 microphone, 9 log and 3 vote-result rows) are exactly the keys Down
            // inserts again, so changing a key here without changing Down's InsertData breaks the
            // round trip.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("3fe3d6ca-98a3-41ea-847f-596b0a61039d"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("ffffc830-ede2-490d-8b9d-b1d33e3f3795"));

            // The four microphone keys are deleted before the replacement rows are inserted
            // further down, so the old and new rows carrying the same Name never sit in
            // LogMicrophoneTypes together while Up runs.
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

            // Nine LogTypes keys go here, one for each Name that is reinserted below under a new
            // GUID; the count of deletes and inserts per table must match for the reseed to leave
            // the same set of Names.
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

            // The last three deletes clear the vote-result rows; only after all eighteen deletes
            // does Up move on to the column change and the inserts.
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

            // Only nullability changes: the new and old store types are both decimal(20,0), a
            // whole-number column of up to twenty digits with no fractional part. No oldNullable
            // is passed, so EF treats the column being replaced as NOT NULL, which is the state
            // Down restores. After this step, values read from Size may be NULL.
            migrationBuilder.AlterColumn<decimal>(
                name: "Size",
                table: "Resources",
                type: "decimal(20,0)",
                nullable: true,
                oldClrType: typeof(decimal),
                oldType: "decimal(20,0)");

            // UpdateData writes only the Created and Updated columns of the Languages rows whose
            // integer Id is 1, 2 or 3; other columns and other rows are untouched. Each value is a
            // Local DateTime plus a tick offset, and Updated is a few ticks after Created. For
            // example, Id 1 gets 7336 and 7370 ticks, a gap of 34 ticks, which is 3.4
            // microseconds.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7336), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7370) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7374), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7376) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7435), new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(7437) });

            // The columns array fixes the order of every tuple below: Id, Abbr, Created,
            // Description, IsDeleted, Name, Updated. A value placed out of that order lands in the
            // wrong column. Both device rows are seeded with IsDeleted false.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("3091f710-c6f0-404f-86fc-9c76fe19d6b0"), "Connected-2023-01-13 18:51:11.889819", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8207), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8209) },
                    { new Guid("c41cc5a3-3209-47ed-88ff-11a85d9f066c"), "Disconnected-2023-01-13 18:51:11.889821", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8223), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8224) }
                });

            // Each microphone row's Description is "Logs of Microphone-" followed by its Name.
            // Abbr is the Name, a hyphen and a timestamp string, so Abbr differs between the rows
            // Up inserts and the rows Down restores even though Name does not.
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

            // Nine general log types follow. Each Description is "Logs of " plus the Name, except
            // Device, whose Description uses lower-case "device". The tuples are listed in
            // ascending GUID order rather than Created order; the order of tuples does not set any
            // column value.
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

            // This table has a Value column in addition to the usual seven, so each tuple has
            // eight entries with the integer last. Value stays tied to the same Name in Up and
            // Down: Za is 0, Przeciw is 1 and Wstrzymuje się is 2. Only Id, Abbr and the
            // timestamps change. Names and Descriptions are kept exactly as written, including
            // their diacritics.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("539309e8-87a8-4173-85d6-0318a45f1640"), "Przeciw-2023-01-13 18:51:11.889810", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8109), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8111), 1 },
                    { new Guid("da6349fa-4b51-46e4-a89a-5c2b6d2d5f47"), "Za-2023-01-13 18:51:11.889808", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8096), "Głos za", false, "Za", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8098), 0 },
                    { new Guid("ede7c87e-6ac7-4b49-97c7-54fedfd14e6e"), "Wstrzymuje się-2023-01-13 18:51:11.889811", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8122), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 18, 51, 11, 889, DateTimeKind.Local).AddTicks(8124), 2 }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down first removes the eighteen rows Up inserted, matching them by the GUIDs Up
            // assigned. These keys must stay identical to Up's InsertData keys, or the reverted
            // database would hold both generations of seed rows.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("3091f710-c6f0-404f-86fc-9c76fe19d6b0"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("c41cc5a3-3209-47ed-88ff-11a85d9f066c"));

            // The microphone keys removed here are the four Up inserted for CancelWaiting,
            // MicrophoneOff, RejectRequest and MicrophoneOn.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("85bd67b1-13e6-49b3-8eb0-0077ddaabb97"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("897bd49f-d9c2-4f53-b76e-a00a46dbe437"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("96e38172-a40d-4385-aa01-a5609381e108"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("d769d88e-3702-4e33-8cf1-1a0a9f2f6dff"));

            // The nine LogTypes keys removed here are the keys Up inserted, one per Name, so after
            // this block none of Up's LogTypes rows remain.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("26ec6c59-0073-46df-8fd5-54fd3b9b5952"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("32c6de61-d1a0-4c33-a8df-0f5ce4b97493"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4303dbf0-8607-4295-b9f2-ca1999f72c9c"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("706129e9-7afc-487a-a690-06026117fb6d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("7f0dca16-0231-4dcb-9b83-fe8b7ce89a62"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("8fd9760d-f98a-4189-92ec-0e08507c8863"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a9cec500-e689-474b-9432-f30d148b45f3"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c385f15f-39b4-4411-86a9-1f7172e2fa64"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e8e5b2e8-7f1c-4e9e-8352-91005d53c733"));

            // The last deletes clear Up's three vote-result rows before the column is altered and
            // the former rows come back.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("539309e8-87a8-4173-85d6-0318a45f1640"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("da6349fa-4b51-46e4-a89a-5c2b6d2d5f47"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("ede7c87e-6ac7-4b49-97c7-54fedfd14e6e"));

            // Reverting to NOT NULL passes defaultValue 0m, which gives the column a default of
            // zero. oldNullable true records that the column being altered currently allows NULL,
            // which is the state Up leaves it in. The store type stays decimal(20,0).
            migrationBuilder.AlterColumn<decimal>(
                name: "Size",
                table: "Resources",
                type: "decimal(20,0)",
                nullable: false,
                defaultValue: 0m,
                oldClrType: typeof(decimal),
                oldType: "decimal(20,0)",
                oldNullable: true);

            // Restores the Created and Updated values the three Languages rows held before Up. As
            // in Up, only these two columns are written, and rows are picked by Id 1 to 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6731), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6763) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6767), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6768) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6771), new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(6772) });

            // Reinserts the device rows Up deleted under their former GUIDs, so the keys Up
            // removed come back. Names and Descriptions match Up's inserts, while Abbr and both
            // timestamps carry the earlier values.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("3fe3d6ca-98a3-41ea-847f-596b0a61039d"), "Disconnected-2023-01-13 12:49:32.706761", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7624), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7625) },
                    { new Guid("ffffc830-ede2-490d-8b9d-b1d33e3f3795"), "Connected-2023-01-13 12:49:32.706760", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7612), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7613) }
                });

            // Each microphone key is paired with the Name it had before Up. For example, the key
            // Up deleted first in this table comes back as RejectRequest, so swapping pairs would
            // attach a key to a different Name.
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

            // The nine LogTypes rows pair each Name with the GUID Up deleted for that Name. For
            // example, Settings returns under the key Up removed first in its LogTypes block;
            // mixing the pairs would reattach a key to a different Name.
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

            // As in Up, Value is the last entry of each tuple. The row restored under the key Up
            // deleted first in LogVoteResultTypes is Wstrzymuje się with Value 2, so the
            // Name-to-Value mapping is the same in both directions.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("5d7c378e-d186-4023-917e-50c987e11e25"), "Wstrzymuje się-2023-01-13 12:49:32.706752", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7532), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7534), 2 },
                    { new Guid("b2b64a07-65c9-4574-8446-59d4307bff1d"), "Przeciw-2023-01-13 12:49:32.706751", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7521), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7522), 1 },
                    { new Guid("ee18a0dc-63d9-437f-b84a-7adbd10ae247"), "Za-2023-01-13 12:49:32.706749", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7508), "Głos za", false, "Za", new DateTime(2023, 1, 13, 12, 49, 32, 706, DateTimeKind.Local).AddTicks(7510), 0 }
                });
        }
    }
}
