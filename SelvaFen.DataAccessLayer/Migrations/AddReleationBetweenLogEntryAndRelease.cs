/*
 * Moves the database between two schema states: Up adds a required ReleaseID link from LogEntries
 * to IntegrationReleases and replaces the seeded rows of LogMicrophoneTypes, LogTypes and
 * LogVoteResultTypes with rows that keep the same names but carry new Ids, while Down reverses
 * every step. The Designer half of this partial class supplies the migration attribute and
 * BuildTargetModel, and the rows Up inserts match that model's HasData exactly. In both directions
 * the old seed rows are deleted before their replacements are inserted, because the same Name and
 * Value come back and the model puts unique indexes on those columns. Down runs in mirror order
 * and removes the foreign key and index before the column they depend on.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class AddReleationBetweenLogEntryAndRelease : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The four microphone-type deletes remove exactly the rows that Down inserts. They
            // must run before the LogMicrophoneTypes InsertData below, because Name and Abbr are
            // uniquely indexed. The replacement rows reuse the names RejectRequest, CancelWaiting,
            // MicrophoneOff and MicrophoneOn.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("86a0d910-2990-4efb-9b81-e3dbe86b6374"));

            // Each delete is keyed on the Guid primary key alone. A row whose Id is not present is
            // simply not matched, and no error is raised.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("951352dd-f84d-4e3d-8917-b70a268c51a2"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("b4fe701b-09bb-45b5-99f9-a276649b8d04"));

            // After this delete, none of the old microphone-type rows remain. The model ties
            // LogMicrophoneEntries.LogMicrophoneTypeID to this table with cascade delete, so
            // entries that referenced these Ids go with them.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("ec009c24-d927-41d6-81cc-7daf4d74593c"));

            // The nine LogTypes deletes mirror the nine rows Down inserts. The model links
            // LogEntries.LogTypeID and LogMicrophoneEntries.LogTypeID here with cascade delete, so
            // any log rows pointing at these Ids are removed together with the type.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("09324da1-e7f6-4892-b33e-e303614f2de8"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("18a8f5a0-8738-4834-ba67-65d04d7045e9"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("40d7d978-006c-4882-a490-f734e59a3a93"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("7b5db6fc-2536-4607-8bc3-c5e4e2e53ca2"));

            // Name keeps a unique index. The replacement insert would collide with a row such as
            // "Device" or "Handshake" if any of these deletes were skipped.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("7ee3729c-7aba-455d-a74d-a537c6e0e47f"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("9bc77cf9-e21d-4741-969b-a81a6ecddc32"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a14cc157-b54f-4868-b6f6-64fd1bb32165"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("cceca49f-553e-4299-ae56-c66181f24bfe"));

            // This is the last old LogTypes row, so all nine seeded names are now free for the
            // InsertData that follows.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f038fc32-6e62-419d-a527-3ba3141106a6"));

            // The three vote-result rows are cleared here. Besides Name and Abbr,
            // LogVoteResultTypes has a unique index on Value, and the replacements reuse Values 0,
            // 1 and 2. LogVoteEntries.ResultTypeID cascades from these rows in the model.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("34d83d40-243d-4935-a686-81c075a5dfff"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("5aa6fc27-cf64-49fa-ba92-22090b649529"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("a1a66d4e-f692-4eb5-a543-2c2162f744bf"));

            // The new column is NOT NULL, so SQL Server fills every existing LogEntries row with
            // the default 0. The foreign key added at the end of Up checks those rows. The
            // migration therefore only completes when LogEntries is empty or an
            // IntegrationReleases row with Id 0 exists.
            migrationBuilder.AddColumn<int>(
                name: "ReleaseID",
                table: "LogEntries",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Language rows keep their fixed int Ids 1 to 3. Only Created and Updated are
            // rewritten, so they match the values in the Designer's HasData and the model and
            // database stay in step.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(8967), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9019) });

            // The same timestamp update is applied for Language Id 2. Culture, ShortCulture and
            // Name are left untouched.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9024), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9028) });

            // The same update is applied for Language Id 3. No row is inserted, so this is a no-op
            // if that Id is missing.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9032), new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9036) });

            // These are the four replacement microphone types, with the Ids the Designer model
            // seeds. Each Abbr is the Name followed by a dash and a timestamp. Name, Abbr and the
            // (Name, Abbr) pair each stay unique.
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

            // These are the nine replacement LogTypes rows. LogEntries and LogMicrophoneEntries
            // reference them by Guid, so any code or stored data that still holds the deleted Ids
            // no longer resolves to a type.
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

            // The vote result types are inserted with Value 0, 1 and 2 on rows "Za", "Przeciw" and
            // "Wstrzymuje się". The unique Value index lets each number map to one row only.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("1eca51ab-ef53-4bca-9de6-ab43d3867d7f"), "Przeciw-2023-01-08 22:58:06.942028", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(300), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(303), 1 },
                    { new Guid("a668f60f-bbfa-40cc-b028-21947dfc5540"), "Za-2023-01-08 22:58:06.942025", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(276), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(279), 0 },
                    { new Guid("d7081320-4428-4ad3-a82b-9cff67ed6a21"), "Wstrzymuje się-2023-01-08 22:58:06.942031", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(334), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(338), 2 }
                });

            // The index on ReleaseID matches HasIndex("ReleaseID") in the model. It serves lookups
            // of log entries by release, and it serves the scan the cascade performs when a
            // release is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_LogEntries_ReleaseID",
                table: "LogEntries",
                column: "ReleaseID");

            // Each LogEntries row must now point at an existing IntegrationReleases.Id, and
            // deleting a release deletes its log entries. The model links LogHandshakeEntries,
            // LogICMPEntries, LogMicrophoneEntries and LogVoteEntries to LogEntries with NoAction.
            // A release delete that reaches log entries with such children is therefore rejected
            // by the database.
            migrationBuilder.AddForeignKey(
                name: "FK_LogEntries_IntegrationReleases_ReleaseID",
                table: "LogEntries",
                column: "ReleaseID",
                principalTable: "IntegrationReleases",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first. SQL Server will not drop the ReleaseID column
            // while a constraint still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_LogEntries_IntegrationReleases_ReleaseID",
                table: "LogEntries");

            // The index also depends on ReleaseID and must be gone before the DropColumn below.
            migrationBuilder.DropIndex(
                name: "IX_LogEntries_ReleaseID",
                table: "LogEntries");

            // Down removes the four microphone types Up inserted. It does so before re-inserting
            // the older rows with the same names, for the same unique-index reason as in Up.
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

            // These nine deletes undo the LogTypes inserted by Up. Cascade rules in the model
            // remove log rows that reference these Ids.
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

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("8bfef0a4-6e01-4a33-814f-40772111604a"));

            // This delete is keyed only by Guid. If the row has already been deleted by hand,
            // nothing is matched and Down continues.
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

            // The vote result types from Up are cleared here. Values 0, 1 and 2 must be free again
            // before the older rows are inserted.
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

            // Dropping the column discards every stored ReleaseID. Running Up again fills existing
            // rows with 0 rather than the earlier values.
            migrationBuilder.DropColumn(
                name: "ReleaseID",
                table: "LogEntries");

            // The Language timestamps are set back to the values Down restores for Id 1. Only
            // Created and Updated change.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4320), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4356) });

            // The same timestamp restore is applied for Language Id 2.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4359), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4361) });

            // The same timestamp restore is applied for Language Id 3, the last seeded language.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4365), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4367) });

            // The older microphone-type rows are restored with the Ids Up deleted, so the database
            // again matches the state before this migration.
            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("86a0d910-2990-4efb-9b81-e3dbe86b6374"), "MicrophoneOn-2023-01-08 22:52:34.743508", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5094), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5097) },
                    { new Guid("951352dd-f84d-4e3d-8917-b70a268c51a2"), "CancelWaiting-2023-01-08 22:52:34.743505", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5066), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5068) },
                    { new Guid("b4fe701b-09bb-45b5-99f9-a276649b8d04"), "RejectRequest-2023-01-08 22:52:34.743503", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5051), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5054) },
                    { new Guid("ec009c24-d927-41d6-81cc-7daf4d74593c"), "MicrophoneOff-2023-01-08 22:52:34.743507", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5080), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5082) }
                });

            // The older nine LogTypes rows are re-inserted with their original Ids and Abbr
            // values. This is possible because the matching names were deleted above.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("09324da1-e7f6-4892-b33e-e303614f2de8"), "Device-2023-01-08 22:52:34.743468", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4800), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4803) },
                    { new Guid("18a8f5a0-8738-4834-ba67-65d04d7045e9"), "NFC-2023-01-08 22:52:34.743487", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4879), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4881) },
                    { new Guid("40d7d978-006c-4882-a490-f734e59a3a93"), "Integration-2023-01-08 22:52:34.743480", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4820), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4823) },
                    { new Guid("7b5db6fc-2536-4607-8bc3-c5e4e2e53ca2"), "ICMP-2023-01-08 22:52:34.743492", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4932), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4935) },
                    { new Guid("7ee3729c-7aba-455d-a74d-a537c6e0e47f"), "Handshake-2023-01-08 22:52:34.743491", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4918), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4921) },
                    { new Guid("9bc77cf9-e21d-4741-969b-a81a6ecddc32"), "Settings-2023-01-08 22:52:34.743484", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4850), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4853) },
                    { new Guid("a14cc157-b54f-4868-b6f6-64fd1bb32165"), "Voting-2023-01-08 22:52:34.743488", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4892), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4895) },
                    { new Guid("cceca49f-553e-4299-ae56-c66181f24bfe"), "Microphone-2023-01-08 22:52:34.743485", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4864), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4867) },
                    { new Guid("f038fc32-6e62-419d-a527-3ba3141106a6"), "Camera-2023-01-08 22:52:34.743482", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4836), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4838) }
                });

            // The older vote result types are restored with Values 1, 2 and 0 for "Przeciw",
            // "Wstrzymuje się" and "Za". This keeps each name on the same Value as in Up.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("34d83d40-243d-4935-a686-81c075a5dfff"), "Przeciw-2023-01-08 22:52:34.743520", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5218), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5221), 1 },
                    { new Guid("5aa6fc27-cf64-49fa-ba92-22090b649529"), "Wstrzymuje się-2023-01-08 22:52:34.743522", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5237), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5239), 2 },
                    { new Guid("a1a66d4e-f692-4eb5-a543-2c2162f744bf"), "Za-2023-01-08 22:52:34.743518", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5204), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5206), 0 }
                });
        }
    }
}
