/*
 * Changes the SQL Server schema and seed data of the logging tables through Entity Framework Core
 * migrations. Up gives LogICMPEntries a required link to LogEntries and creates
 * LogHandshakeEntries with the same kind of link. It also replaces the seeded rows of LogTypes,
 * LogMicrophoneTypes and LogVoteResultTypes with rows that keep the same Name, Description and
 * Value but carry new Id, Abbr and timestamp values, and it rewrites the timestamps of the three
 * seeded languages. Down reverses each step in dependency order and restores the earlier seed rows
 * and timestamps. The other half of this partial class holds the target model that Up brings the
 * database to.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    public partial class AddSomeTweaks : Migration
    {
        /// <summary>
        /// Applies the changes in an order the database constraints need. Old seed rows go before
        /// their replacements are inserted. LogICMPEntries.LogEntryID is added before its index and
        /// foreign key. The new table exists before its indexes are created. Moving a step ahead of
        /// the one it depends on makes that operation fail against the database.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Removes the four earlier LogMicrophoneTypes seed rows by key. The model declares
            // Name and Abbr unique on this table, so these rows must be gone before the InsertData
            // below adds rows with the same Name values. The model also declares a cascading
            // delete from LogMicrophoneTypes to LogMicrophoneEntries, so microphone log rows that
            // use these keys are deleted with them.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("037528f2-446b-41b5-9472-d78661d86764"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("1d2e52b7-0b8e-47bb-b086-6f144b7cbcb5"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("67ce3641-df09-4d08-972a-8ec2b96de16e"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("f6aabde9-3fc1-4289-91ca-2ad56703b293"));

            // Removes the nine earlier LogTypes seed rows. The model declares cascading deletes
            // from LogTypes to both LogEntries and LogMicrophoneEntries, so rows that point at
            // these keys are removed as well. A LogEntries row that still has ICMP or handshake
            // children linked with NoAction blocks the delete, and the whole step fails.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("078f17e9-75ca-4754-950b-a5382494593d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("0ab10aa2-c7f2-4150-8172-9cf2f4654756"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1cd1bee5-8c9b-4996-a2c7-6a1f42ea8b57"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("27ec165d-43f7-4e63-8121-482b8ab49c84"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2cd053c8-3125-41a1-a46f-106f5531f296"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("80ff45c4-2a76-401a-8068-f7641275da7f"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("b209cbd6-1fbc-4712-a21d-95ca0d44a5a1"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("e8102cb1-6dc2-417a-8a7e-e9e7f3edf58d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("fa45371e-397c-41e5-850c-7bd1f7ec809d"));

            // Removes the three earlier LogVoteResultTypes rows. The model declares Value unique
            // here, as well as Name and Abbr, so the replacements with Values 0, 1 and 2 can only
            // be inserted after these rows are gone. LogVoteEntries rows that use these keys go
            // with them through the declared cascade.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("3bbd5585-d186-4216-bae1-50ede79aa9f5"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("b806e11e-c0c7-4b73-af44-f80752848c22"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("e54699a7-fb33-44bc-b73b-3ca839c2612b"));

            // Adds the required link from each ICMP entry to its LogEntries row. The column is
            // non-nullable, so rows already in LogICMPEntries receive the default value given
            // here. The foreign key added at the end of Up then requires every such value to match
            // an existing LogEntries Id, otherwise adding the constraint fails.
            migrationBuilder.AddColumn<Guid>(
                name: "LogEntryID",
                table: "LogICMPEntries",
                type: "uniqueidentifier",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // Creates the handshake log table with the same shape as the ICMP entries: a Guid key,
            // a Timestamp, the LogEntryID link, the Created/Updated/IsDeleted columns, a Token of
            // at most 50 characters, and the Rid and Kid integers. The Id column has no database
            // default, so every insert must supply the key. EF Core does this for Guid keys that
            // the model marks as generated on add.
            migrationBuilder.CreateTable(
                name: "LogHandshakeEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Timestamp = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key name follows the PK_<table> pattern used by the model, and
                    // Down depends on this name only indirectly, because it drops the whole table.
                    table.PrimaryKey("PK_LogHandshakeEntries", x => x.Id);
                    // Links each handshake row to a LogEntries row. With NoAction, deleting a
                    // LogEntries row that still has handshake rows is rejected by SQL Server
                    // instead of cascading. The child rows have to be deleted first.
                    table.ForeignKey(
                        name: "FK_LogHandshakeEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // Overwrites Created and Updated on the seeded English row so that the stored values
            // equal the ones in the model's HasData. Only these two columns change, and the Down
            // method writes back the earlier pair.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4320), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4356) });

            // Same timestamp rewrite for seeded language 2; Culture, Name and ShortCulture stay as
            // they are.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4359), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4361) });

            // Same timestamp rewrite for seeded language 3, the last of the three Languages rows
            // that the model seeds.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4365), new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(4367) });

            // Reinserts the four microphone types under new keys. Each Abbr is the Name followed
            // by a timestamp suffix, so Abbr stays unique even though Name repeats the values of
            // the deleted rows. The keys must match the HasData entries in the model, or the next
            // migration would see a difference and delete and insert again.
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

            // Reinserts the nine log types with the same Name and Description as the rows deleted
            // above. Any code that looks these rows up by Id must use the new keys. Lookups by
            // Name keep working.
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

            // Reinserts the vote result types with Value 0, 1 and 2, the same numbers as the
            // deleted rows, so stored vote values keep their meaning even though the Guid keys
            // changed.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("34d83d40-243d-4935-a686-81c075a5dfff"), "Przeciw-2023-01-08 22:52:34.743520", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5218), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5221), 1 },
                    { new Guid("5aa6fc27-cf64-49fa-ba92-22090b649529"), "Wstrzymuje się-2023-01-08 22:52:34.743522", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5237), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5239), 2 },
                    { new Guid("a1a66d4e-f692-4eb5-a543-2c2162f744bf"), "Za-2023-01-08 22:52:34.743518", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5204), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 52, 34, 743, DateTimeKind.Local).AddTicks(5206), 0 }
                });

            // Indexes the new ICMP link column. EF Core names this IX_<table>_<column>, and the
            // Down method drops it by that name after the foreign key is removed.
            migrationBuilder.CreateIndex(
                name: "IX_LogICMPEntries_LogEntryID",
                table: "LogICMPEntries",
                column: "LogEntryID");

            // The non-unique single-column indexes on the handshake table mirror the HasIndex
            // calls in the model: Created, IsDeleted, Kid, LogEntryID, Rid, Token and Updated each
            // get one.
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

            // This index also serves lookups of all handshake rows that belong to one LogEntries
            // row, the direction that NoAction deletes must check.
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

            // Added last, after the column exists and is indexed. From here on every ICMP row must
            // reference an existing LogEntries Id, and deleting a parent with ICMP children is
            // refused because of NoAction.
            migrationBuilder.AddForeignKey(
                name: "FK_LogICMPEntries_LogEntries_LogEntryID",
                table: "LogICMPEntries",
                column: "LogEntryID",
                principalTable: "LogEntries",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <summary>
        /// Reverses Up. Constraints and the new table are removed before the column they depend on,
        /// and the current seed rows are deleted before the earlier ones are reinserted. Handshake
        /// rows and the ICMP link values are lost, because the table and the column are dropped
        /// without copying their data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because SQL Server will not drop LogICMPEntries.LogEntryID or its
            // index while a foreign key still uses the column.
            migrationBuilder.DropForeignKey(
                name: "FK_LogICMPEntries_LogEntries_LogEntryID",
                table: "LogICMPEntries");

            // Dropping the table also removes its primary key, its foreign key to LogEntries and
            // its seven indexes, so none of them needs its own drop step.
            migrationBuilder.DropTable(
                name: "LogHandshakeEntries");

            // Must come before DropColumn, since SQL Server refuses to drop a column that an index
            // still covers.
            migrationBuilder.DropIndex(
                name: "IX_LogICMPEntries_LogEntryID",
                table: "LogICMPEntries");

            // Deletes the microphone types that Up inserted, so the reinsert of the earlier rows
            // does not collide with them on the unique Name index. The declared cascade also
            // removes LogMicrophoneEntries rows that point at these keys.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("86a0d910-2990-4efb-9b81-e3dbe86b6374"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("951352dd-f84d-4e3d-8917-b70a268c51a2"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("b4fe701b-09bb-45b5-99f9-a276649b8d04"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("ec009c24-d927-41d6-81cc-7daf4d74593c"));

            // Deletes the nine log types that Up inserted. Through the declared cascades this also
            // removes LogEntries and LogMicrophoneEntries rows that reference them. Handshake and
            // ICMP children no longer block the delete at this point, because their table and link
            // column are already gone.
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

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f038fc32-6e62-419d-a527-3ba3141106a6"));

            // Deletes the three vote result types that Up inserted, so the unique Value index is
            // free for the earlier rows with the same numbers.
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

            // Safe to drop only now that both the foreign key and the index on this column are
            // gone.
            migrationBuilder.DropColumn(
                name: "LogEntryID",
                table: "LogICMPEntries");

            // Puts back the earlier Created and Updated values of language 1. Only these two
            // columns were changed by Up, so nothing else needs restoring.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6384), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6423) });

            // Restores the earlier timestamps of language 2.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6426), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6428) });

            // Restores the earlier timestamps of language 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6431), new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6433) });

            // Reinserts the microphone types with the keys and Abbr values they had before Up.
            // Older code or data that refers to these Ids matches again after the rollback.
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

            // Reinserts the nine earlier log types under their previous keys, with the same Name
            // and Description as the rows Up used in their place.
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

            // Reinserts the earlier vote result types with Value 0, 1 and 2. The Value numbers
            // match the rows deleted above, so the unique Value index allows them only after that
            // delete has run.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("3bbd5585-d186-4216-bae1-50ede79aa9f5"), "Przeciw-2023-01-08 22:40:04.180742", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7435), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7438), 1 },
                    { new Guid("b806e11e-c0c7-4b73-af44-f80752848c22"), "Wstrzymuje się-2023-01-08 22:40:04.180744", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7454), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7456), 2 },
                    { new Guid("e54699a7-fb33-44bc-b73b-3ca839c2612b"), "Za-2023-01-08 22:40:04.180740", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7421), "Głos za", false, "Za", new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7423), 0 }
                });
        }
    }
}
