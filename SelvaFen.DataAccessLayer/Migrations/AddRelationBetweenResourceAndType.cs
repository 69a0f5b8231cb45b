/*
 * Moves the TelmelorContext database between two states. Up adds a nullable TypeID column to
 * Resources, indexes it and ties it by foreign key to ResourceTypes. In the same run it swaps the
 * seeded rows of five lookup tables (LogDeviceTypes, LogMicrophoneTypes, LogTypes,
 * LogVoteResultTypes, ResourceTypes) for rows with new Ids, and rewrites the Created/Updated
 * stamps of the three Languages rows. Down undoes each step in reverse and restores the rows Up
 * removed under their earlier Ids. BuildTargetModel records the full model as it stands after Up.
 * Several steps depend on running in the written order, because of unique indexes and constraints.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SelvaFen.DataAccessLayer.Data;
using Microsoft.EntityFrameworkCore;



#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <summary>
    /// DbContext ties this migration to TelmelorContext, so the EF migrations runner applies it
    /// only to that context's database. The Migration attribute supplies the identifier that fixes
    /// its place in the sequence, and that identifier is written to the migrations history table
    /// once Up completes. If the identifier is changed, EF no longer finds it in the history table
    /// and treats the migration as not yet applied.
    /// </summary>
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230113084457_AddRelationBetweenResourceAndType")]
    public class AddRelationBetweenResourceAndType : Migration
    {
        /// <summary>
        /// Works in five phases whose order matters. First the old seed rows are deleted, then
        /// TypeID is added, then the Languages stamps are rewritten, then the replacement seed rows
        /// are inserted, and only then is TypeID indexed and constrained. Deletes must come before
        /// inserts because the target model marks Name unique on every one of these lookup tables,
        /// so a second 'Connected' or 'Image' row would violate that index and abort the migration.
        /// On SQL Server EF runs a migration's operations inside one transaction, so a failure
        /// part-way leaves none of them applied.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Deletes by primary key alone, without checking any other column. It removes the row
            // whatever its Name or IsDeleted value, and it deletes nothing if the Id is already
            // absent. The target model links LogDeviceEntry.LogDeviceTypeID here with Restrict, so
            // a device log entry still pointing at this Id makes the statement fail and stops the
            // whole migration.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("16b9209a-5b50-41b5-adee-d0a9cf6d9e1b"));

            // Second of the two old device types. Once both are gone, the names Connected and
            // Disconnected are free again. The LogDeviceTypes insert further down depends on that,
            // because Name carries a unique index.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("b2f422a6-56f0-4e07-bcc3-af4c0f63e757"));

            // Begins removing the four old microphone types.
            // LogMicrophoneEntry.LogMicrophoneTypeID references this table with Restrict, so any
            // microphone log row tied to one of these Ids must be gone before Up can get past this
            // point.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("1a6a6646-fa99-4106-91d3-a62d7e93ca2e"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("4f367750-5ccf-4061-83a2-073ccd143e79"));

            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("d538b3b8-8ea7-483c-a1ef-a44cb3ca6040"));

            // Fourth microphone-type delete. After it, the names RejectRequest, CancelWaiting,
            // MicrophoneOff and MicrophoneOn are all unused in LogMicrophoneTypes, which clears
            // the unique Name index for the four replacement rows.
            migrationBuilder.DeleteData(
                table: "LogMicrophoneTypes",
                keyColumn: "Id",
                keyValue: new Guid("db420bd3-d241-45e2-a5c3-1b337488d395"));

            // Starts on the nine old LogTypes rows. Two relationships in the target model point
            // here with Restrict: LogEntryBlob.LogTypeID and LogMicrophoneEntry.LogTypeID. A
            // LogEntries row or a LogMicrophoneEntries row that still uses one of these Ids blocks
            // its delete.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("218c4d85-ed7d-4fbc-8b44-86c5b762834f"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2328c35d-73a1-488f-8a95-55355d0a91e7"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4932a37b-0b2d-4f7d-adf0-a38a21cbdf89"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("54ed74a3-c889-4363-8ca7-36f617a64128"));

            // The LogTypes deletes run in ascending text order of their Id, not grouped by name.
            // The order among them makes no difference, since none of these rows refers to
            // another.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c30a6f9a-8ab1-4ff2-91bd-bddf65033997"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c3e13cc2-c742-4316-aff5-033bf6cce0cb"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c57a2327-b415-4d11-81dc-784d1512d4c8"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d3f56f40-e424-4918-89ed-1579f1351093"));

            // Last of the nine LogTypes deletes. The nine names removed here (Device, Integration,
            // Camera, Settings, Microphone, NFC, Voting, Handshake, ICMP) come back below under
            // nine different Ids. No Id is carried across, so any stored reference to an old Id
            // finds no row afterwards.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f2e13411-ae81-46f1-8b22-cd4354f74416"));

            // Begins clearing the three vote-result rows. Besides the unique Name and Abbr
            // indexes, the model puts a unique index on Value. The old rows use Value 0, 1 and 2
            // exactly like the new ones, so all three must be removed before any replacement is
            // inserted. LogVoteEntry.ResultTypeID points here with Restrict, so vote entries using
            // these Ids block the delete.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("03a864e9-e31e-496d-8f43-7a43b7f0b64e"));

            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("68622127-77be-4e5b-be16-8e89e867b06f"));

            // Third vote-result delete. After it, Value 0, 1 and 2 are all unused, which the
            // unique Value index needs before the replacement rows go in.
            migrationBuilder.DeleteData(
                table: "LogVoteResultTypes",
                keyColumn: "Id",
                keyValue: new Guid("9c83c9ca-0d4a-47f2-b1aa-ed1225c3ea9d"));

            // Removes the old resource types. No relationship reaches ResourceTypes until TypeID
            // and its foreign key exist, so at this point no Resources row can block these
            // deletes. Running them before AddForeignKey keeps it that way.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("1ae3830e-7b33-44ac-8060-cccef2087cca"));

            // Second resource-type delete. With it gone, the names Image and Archive (.zip) can be
            // inserted again without breaking the unique Name index.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("45ba4f99-022a-44bb-bacf-ea6a7c8dc645"));

            // Adds TypeID as a nullable uniqueidentifier, the store type for Guid? on Resource.
            // Because it is nullable, every Resources row that already exists receives NULL and no
            // default value is needed. Those rows stay valid under the foreign key added at the
            // end, since a NULL foreign key value is not checked against ResourceTypes.
            migrationBuilder.AddColumn<Guid>(
                name: "TypeID",
                table: "Resources",
                type: "uniqueidentifier",
                nullable: true);

            // Languages has integer keys 1 to 3 that do not change, so its seed rows are updated
            // in place rather than deleted and reinserted, and only Created and Updated are
            // written. The two values here are 35 ticks apart (3600 minus 3565); at 100
            // nanoseconds per tick that is 3.5 microseconds.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3565), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3600) });

            // Updates language 2 the same way. Its Created tick 3603 comes just after language 1's
            // Updated tick 3600, so the stamps rise with Id across all three rows.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3603), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3605) });

            // Updates language 3, the last seeded language. Both values carry DateTimeKind.Local,
            // but datetime2 stores no kind or offset. The database keeps only the wall-clock
            // value, and the kind does not survive a round trip.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3608), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3610) });

            // Inserts the two device types under the Ids the target model seeds. Each Abbr is the
            // Name followed by a timestamp suffix, so Abbr stays unique on its own. The values fit
            // the limits of nvarchar(250) for Abbr and nvarchar(200) for Name. In each row,
            // Created and Updated differ by 2 ticks, e.g. 4532 and 4534.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"), "Disconnected-2023-01-13 09:44:57.255452", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4532), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4534) },
                    { new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"), "Connected-2023-01-13 09:44:57.255445", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4518), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4520) }
                });

            // The column list puts Id first and the remaining properties in alphabetical order.
            // Every row in the values array must give its values in that same order, because
            // InsertData pairs values with columns by position. Four rows go in, one for each
            // microphone-type name deleted above.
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

            // Nine LogTypes rows, ordered by the text of their Id rather than by creation time.
            // The first row's Created tick is 3992 and the last row's is 3949, and the Abbr
            // suffixes show the same spread (.255398 first, .255385 last). Row order has no effect
            // on the result, since no row refers to another.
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

            // Of the four Log lookup tables, only this one has a Value column, so the column list
            // has eight entries and each row ends with an int. Za, Przeciw and Wstrzymuje się take
            // Value 0, 1 and 2. Because of the unique Value index, any further vote-result row
            // needs a number other than those three. Some names contain non-ASCII letters and a
            // space, which nvarchar stores as Unicode.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("3b7978a7-cfa5-478d-8d55-bba85528a888"), "Przeciw-2023-01-13 09:44:57.255436", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4369), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4371), 1 },
                    { new Guid("71dfe8dc-c867-4b93-b025-e3357a420ea3"), "Za-2023-01-13 09:44:57.255434", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4357), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4359), 0 },
                    { new Guid("9dd247e8-192c-465a-a6ca-2355ad3e3d85"), "Wstrzymuje się-2023-01-13 09:44:57.255437", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4381), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4382), 2 }
                });

            // ResourceTypes has no Abbr column, so its rows carry six values and uniqueness rests
            // on Name alone, an nvarchar(255) column. These rows go in before the foreign key
            // exists, so the key is created over a table that already holds its seeded targets.
            migrationBuilder.InsertData(
                table: "ResourceTypes",
                columns: new[] { "Id", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4605), "Plik archiwum .zip", false, "Archive (.zip)", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4608) },
                    { new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"), new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4611), "Plik grafiki", false, "Image", new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4613) }
                });

            // Creates IX_Resources_TypeID. Down drops it by that exact name, so renaming it here
            // without the same change there would make Down fail. With this index, finding a
            // type's resources does not need a scan of Resources. Neither does checking for
            // referencing Resources when a ResourceTypes row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Resources_TypeID",
                table: "Resources",
                column: "TypeID");

            // Runs last, so the column, its index and the seeded ResourceTypes rows are all in
            // place. Existing Resources rows hold NULL, which the constraint accepts. No onDelete
            // argument is passed, so the database gets no cascade action and refuses to delete a
            // ResourceTypes row that a Resource still references. The target model makes the
            // relationship optional without OnDelete, which EF treats as ClientSetNull: when a
            // type is deleted through the context, EF nulls TypeID on tracked Resources itself.
            migrationBuilder.AddForeignKey(
                name: "FK_Resources_ResourceTypes_TypeID",
                table: "Resources",
                column: "TypeID",
                principalTable: "ResourceTypes",
                principalColumn: "Id");
        }

        /// <summary>
        /// Reverses Up step by step, in the opposite order. The foreign key and the index go first,
        /// because SQL Server will not drop a column that a constraint or index still depends on.
        /// Every TypeID value is lost when the column is dropped, and running Up again brings the
        /// column back with NULL in every row. The seed rows deleted here are the newer Ids, so log
        /// entries that point at them must be gone, or the Restrict relationships stop Down too.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped by name, so this string must match the name Up gave the constraint. After
            // this, no database rule ties Resources.TypeID to ResourceTypes.
            migrationBuilder.DropForeignKey(
                name: "FK_Resources_ResourceTypes_TypeID",
                table: "Resources");

            // The index has to go before DropColumn, or the column drop fails. As with the foreign
            // key, the name must match exactly.
            migrationBuilder.DropIndex(
                name: "IX_Resources_TypeID",
                table: "Resources");

            // Deletes the device types Up inserted, keyed by their newer Ids. This must happen
            // before the earlier rows are inserted below, because both sets use the names
            // Connected and Disconnected under a unique Name index.
            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"));

            migrationBuilder.DeleteData(
                table: "LogDeviceTypes",
                keyColumn: "Id",
                keyValue: new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"));

            // First of the four microphone types Up added. A LogMicrophoneEntries row referencing
            // any of them blocks the delete through the Restrict relationship.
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

            // Starts removing the nine LogTypes rows Up added, again keyed by Id only. A
            // LogEntries or LogMicrophoneEntries row pointing at any of them halts Down here.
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

            // Clears the vote-result rows Up added. This frees Value 0, 1 and 2 for the earlier
            // rows, which are inserted again below.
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

            // The foreign key was dropped first, so Resources cannot block these two deletes. That
            // holds even for rows whose TypeID still holds one of these Ids; those values vanish
            // when the column is dropped next.
            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"));

            migrationBuilder.DeleteData(
                table: "ResourceTypes",
                keyColumn: "Id",
                keyValue: new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"));

            // Removes TypeID along with every value stored in it, so any type assignments made to
            // resources after Up are lost.
            migrationBuilder.DropColumn(
                name: "TypeID",
                table: "Resources");

            // Writes back the earlier Created/Updated values for language 1. These literals are
            // fixed in code, so Down sets them whatever the row holds at the time, overwriting any
            // edit made to those two columns after Up.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1754), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1811) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1816), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1819) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1822), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(1824) });

            // Reinserts the earlier device-type rows under their earlier Ids. This succeeds only
            // because the rows with the same names were deleted above. Each Abbr has its own
            // suffix (e.g. .661312 for Connected), different from the ones Up used, so Abbr would
            // not clash between the two sets, but Name would.
            migrationBuilder.InsertData(
                table: "LogDeviceTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("16b9209a-5b50-41b5-adee-d0a9cf6d9e1b"), "Connected-2023-01-13 09:39:14.661312", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3137), "Logs of Device-Connected", false, "Connected", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3139) },
                    { new Guid("b2f422a6-56f0-4e07-bcc3-af4c0f63e757"), "Disconnected-2023-01-13 09:39:14.661314", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3151), "Logs of Device-Disconnected", false, "Disconnected", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3153) }
                });

            // The earlier microphone rows come back ordered by Id. That puts CancelWaiting (tick
            // 2830) before RejectRequest (tick 2814), and the order does not change the outcome.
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

            // Restores the nine earlier LogTypes rows. Their Created ticks run from 2354 for
            // Device to 2476 for ICMP, a gap of 122 ticks, about 12.2 microseconds.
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

            // Listed as Value 2, 1, 0. The unique Value index only requires that each number
            // appears once, so the order in which the rows are inserted is irrelevant.
            migrationBuilder.InsertData(
                table: "LogVoteResultTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated", "Value" },
                values: new object[,]
                {
                    { new Guid("03a864e9-e31e-496d-8f43-7a43b7f0b64e"), "Wstrzymuje się-2023-01-13 09:39:14.661300", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3016), "Głos Wstrzymuje się", false, "Wstrzymuje się", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3019), 2 },
                    { new Guid("68622127-77be-4e5b-be16-8e89e867b06f"), "Przeciw-2023-01-13 09:39:14.661299", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2999), "Głos Przeciw", false, "Przeciw", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3000), 1 },
                    { new Guid("9c83c9ca-0d4a-47f2-b1aa-ed1225c3ea9d"), "Za-2023-01-13 09:39:14.661297", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2985), "Głos za", false, "Za", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(2987), 0 }
                });

            // Restores the two earlier resource types. After this, no foreign key from Resources
            // points at ResourceTypes, and no Resources column refers to it.
            migrationBuilder.InsertData(
                table: "ResourceTypes",
                columns: new[] { "Id", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1ae3830e-7b33-44ac-8060-cccef2087cca"), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3288), "Plik grafiki", false, "Image", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3289) },
                    { new Guid("45ba4f99-022a-44bb-bacf-ea6a7c8dc645"), new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3281), "Plik archiwum .zip", false, "Archive (.zip)", new DateTime(2023, 1, 13, 9, 39, 14, 661, DateTimeKind.Local).AddTicks(3285) }
                });
        }

        /// <summary>
        /// Describes the whole model as it stands after Up, and issues no SQL itself. EF uses it as
        /// this migration's target model. Entity types are named by strings, so this description
        /// does not depend on the model classes still existing under those names.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version the model was built with.
            // MaxIdentifierLength 128 is SQL Server's limit on identifier length; EF shortens
            // index, key and constraint names that would exceed it.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY the default for integer key properties in this model. The
            // three int-keyed entities (Language, IntegrationRelease and
            // IntegrationReleaseChanges) also set UseIdentityColumn on Id directly. Guid keys are
            // unaffected.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Every property here is either a non-nullable CLR type or marked IsRequired, so no
            // LogDeviceEntries column accepts NULL. EntryID and LogDeviceTypeID are the foreign
            // keys configured in the relationship section further down. The link to LogEntryBlob
            // is named EntryID here, while the other entry types name it LogEntryID.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    // ValueGeneratedOnAdd on a Guid key means EF supplies the value when the
                    // entity is added, so callers need not assign Id themselves.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<Guid>("EntryID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogDeviceTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("datetime2");

                    // Token is required and limited to 50 characters. SQL Server rejects a longer
                    // value with a truncation error when the row is saved, rather than cutting it
                    // short.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Besides the primary key, every column except Timestamp gets its own
                    // non-unique index, eight in all. Each insert into LogDeviceEntries therefore
                    // maintains eight secondary indexes, while a query filtering only on Timestamp
                    // has none to use.
                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("EntryID");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogDeviceTypeID");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogDeviceEntries");
                });

            // A Guid-keyed lookup table with seed rows, where Name and Abbr are each unique. The
            // HasData block below is exactly what Up inserts. EF matches seed rows by key, so a
            // changed Id in a later model yields a delete-and-insert pair like those in Up, while
            // a changed non-key value yields an UpdateData.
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

                    // Description is required but unbounded, nvarchar(max). SQL Server cannot use
                    // such a column as an index key, and no index is declared on it.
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

                    // The pair (Name, Abbr) is also declared unique. Since both columns are
                    // already unique on their own, any row that passes the single-column indexes
                    // also passes this one.
                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogDeviceTypes");

                    // Seed rows are matched between models by Id, so these Guid literals are what
                    // later model changes are compared against. Changing only a timestamp or Abbr
                    // here would show up as an UpdateData, not a delete and insert.
                    b.HasData(
                        new
                        {
                            Id = new Guid("e12a7f73-f85f-4e1a-a90a-05e07d127bbe"),
                            Abbr = "Connected-2023-01-13 09:44:57.255445",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4518),
                            Description = "Logs of Device-Connected",
                            IsDeleted = false,
                            Name = "Connected",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4520)
                        },
                        new
                        {
                            Id = new Guid("594b2ce5-1b72-4d68-a7ef-031667028127"),
                            Abbr = "Disconnected-2023-01-13 09:44:57.255452",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4532),
                            Description = "Logs of Device-Disconnected",
                            IsDeleted = false,
                            Name = "Disconnected",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4534)
                        });
                });

            // The central log row, mapped to the table LogEntries even though the type is
            // LogEntryBlob. ReleaseID is an int pointing at IntegrationRelease's identity key, and
            // LogTypeID is a Guid pointing at LogType; both are required and Restrict in the
            // relationship section. The handshake, ICMP, microphone, vote and device entry tables
            // all reference this table.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Entry holds the entry text as required nvarchar(max). It is the one non-key
                    // column of LogEntries without an index, and as a max-length type it could not
                    // be an index key.
                    b.Property<string>("Entry")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    b.Property<Guid>("LogTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Processed")
                        .HasColumnType("bit");

                    // ReleaseID is an int because IntegrationRelease has an int identity key. It
                    // is required, so every LogEntries row must reference an existing release.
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

                    b.ToTable("LogEntries");
                });

            // Carries a single required LogEntryID link to LogEntries and no type link. Timestamp
            // is again the only column besides Id without an index.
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

                    b.ToTable("LogHandshakeEntries");
                });

            // Same shape as LogHandshakeEntry but mapped to its own table, LogICMPEntries. Both
            // cascade from LogEntries on delete.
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

            // Has three foreign keys. LogEntryID cascades from LogEntries, while
            // LogMicrophoneTypeID and LogTypeID are both Restrict. EventDate is a further DateTime
            // next to Created and Updated, and is the only column besides Id without an index.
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

                    // MicrophoneID is an indexed int with no relationship configured, so the
                    // database does not check it against any table.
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

            // Same shape as LogDeviceType, with four seed rows. LogMicrophoneEntry is the only
            // entity in the model that points here.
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

                    b.ToTable("LogMicrophoneTypes");

                    // HasData lists these rows in creation-tick order (4221, 4233, 4244, 4259),
                    // unlike Up's InsertData, which lists them by Id. EF pairs seed rows by key,
                    // so the order has no effect.
                    b.HasData(
                        new
                        {
                            Id = new Guid("63aa0633-66fc-4fe7-ae28-92a894a0a828"),
                            Abbr = "RejectRequest-2023-01-13 09:44:57.255420",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4221),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4223)
                        },
                        new
                        {
                            Id = new Guid("2b996910-0622-4d54-b8f8-30c5cd68e8c6"),
                            Abbr = "CancelWaiting-2023-01-13 09:44:57.255422",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4233),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4235)
                        },
                        new
                        {
                            Id = new Guid("80542363-6042-4d49-87f5-7db0b1d012c8"),
                            Abbr = "MicrophoneOff-2023-01-13 09:44:57.255423",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4244),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4246)
                        },
                        new
                        {
                            Id = new Guid("367a75b3-7a8c-4b67-8732-42a172f4070f"),
                            Abbr = "MicrophoneOn-2023-01-13 09:44:57.255425",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4259),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4261)
                        });
                });

            // Referenced from two places: LogEntryBlob through the LogEntries collection, and
            // LogMicrophoneEntry through a relationship with no inverse collection. Both are
            // Restrict, so a LogType row still in use cannot be deleted.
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

                    b.ToTable("LogTypes");

                    // Nine seed rows in creation order. The Abbr suffixes rise with the Created
                    // ticks, from .255385 with tick 3949 for Device to .255409 with tick 4109 for
                    // ICMP.
                    b.HasData(
                        new
                        {
                            Id = new Guid("dc394ed0-7d36-452b-964a-ad404cf10a25"),
                            Abbr = "Device-2023-01-13 09:44:57.255385",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3949),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3951)
                        },
                        new
                        {
                            Id = new Guid("cf7d03aa-a525-4027-89c1-48e7a6348ce1"),
                            Abbr = "Integration-2023-01-13 09:44:57.255395",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3967),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3968)
                        },
                        new
                        {
                            Id = new Guid("6617d37e-bb36-4598-b2dc-df15ea33d3d5"),
                            Abbr = "Camera-2023-01-13 09:44:57.255397",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3980),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3982)
                        },
                        new
                        {
                            Id = new Guid("09fb17d1-8aec-4b18-8ac5-8095e593bb82"),
                            Abbr = "Settings-2023-01-13 09:44:57.255398",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3992),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3994)
                        },
                        new
                        {
                            Id = new Guid("2bfe502a-c1c6-40da-bd81-30e4af136451"),
                            Abbr = "Microphone-2023-01-13 09:44:57.255405",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4057),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4059)
                        },
                        new
                        {
                            Id = new Guid("a72080b8-6ac4-4214-a5ca-351f57ef9416"),
                            Abbr = "NFC-2023-01-13 09:44:57.255406",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4069),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4071)
                        },
                        new
                        {
                            Id = new Guid("cb53bd75-97f9-4678-bc52-f05fd773d413"),
                            Abbr = "Voting-2023-01-13 09:44:57.255407",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4081),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4082)
                        },
                        new
                        {
                            Id = new Guid("40fc95cd-0e4e-4c0a-9275-b4b2afaeffae"),
                            Abbr = "Handshake-2023-01-13 09:44:57.255408",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4092),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4094)
                        },
                        new
                        {
                            Id = new Guid("5920fc64-df52-4fac-a3b7-a8494fa93f6d"),
                            Abbr = "ICMP-2023-01-13 09:44:57.255409",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4109),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4111)
                        });
                });

            // Links each vote record to its LogEntries row (cascade) and to one LogVoteResultTypes
            // row (Restrict). MicrophoneID is stored here as in LogMicrophoneEntry, but here it is
            // the only column besides Id without an index.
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

            // Adds a required int Value to the lookup-table shape. The unique index on it below
            // means each result maps to exactly one number, and the seed rows hold 0, 1 and 2.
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

                    b.HasIndex("Value")
                        .IsUnique();

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogVoteResultTypes");

                    // Values 0, 1 and 2 are assigned in the same order as the Created ticks 4357,
                    // 4369 and 4381.
                    b.HasData(
                        new
                        {
                            Id = new Guid("71dfe8dc-c867-4b93-b025-e3357a420ea3"),
                            Abbr = "Za-2023-01-13 09:44:57.255434",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4357),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4359),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("3b7978a7-cfa5-478d-8d55-bba85528a888"),
                            Abbr = "Przeciw-2023-01-13 09:44:57.255436",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4369),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4371),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("9dd247e8-192c-465a-a6ca-2355ad3e3d85"),
                            Abbr = "Wstrzymuje się-2023-01-13 09:44:57.255437",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4381),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4382),
                            Value = 2
                        });
                });

            // Int-keyed with IDENTITY, unlike the Guid-keyed lookup tables, yet seeded with
            // explicit Ids 1, 2 and 3. EF's SQL Server migrations turn IDENTITY_INSERT on for
            // these seed inserts. Because explicit values above the current identity move it
            // forward, the first language the application adds afterwards gets Id 4.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Marks Id itself as an IDENTITY column on top of the model-wide default. The
                    // database, not EF, assigns the value when a row is inserted.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Culture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Description is the only string property in this model without IsRequired, so
                    // a Language may have a NULL description.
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

                    // Culture, ShortCulture and Name are each unique. For example, a second row
                    // with ShortCulture en would be rejected even with a different Culture such as
                    // en-GB.
                    b.HasIndex("Culture")
                        .IsUnique();

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ShortCulture")
                        .IsUnique();

                    b.HasIndex("Updated");

                    b.HasIndex("Name", "Culture")
                        .IsUnique();

                    b.ToTable("Languages");

                    // Three seeded languages with fixed integer Ids.
                    // IntegrationReleaseChanges.LanguageID references these with Restrict, so a
                    // seeded language that has change rows cannot be deleted.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3565),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3600)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3603),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3605)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3608),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(3610)
                        });
                });

            // Version is capped at 10 characters and unique, and Checksum (nvarchar(255)) is
            // unique too, so each version string and each checksum can appear only once. The
            // indexes have no filter, so rows with IsDeleted set still count toward uniqueness.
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

                    b.ToTable("IntegrationReleases");
                });

            // Each change row belongs to one release and one language, both required and Restrict.
            // There is no unique index on (ReleaseID, LanguageID), so several rows may share the
            // same pair.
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

                    b.ToTable("IntegrationReleaseChanges");
                });

            // Only Created, IsDeleted, TypeID and Updated are indexed. Name, AbsolutePath and
            // RelativePath are required but neither indexed nor unique, so two resources may share
            // a path.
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

                    // decimal(20,0) keeps whole numbers of up to 20 digits and no digits after the
                    // point.
                    b.Property<decimal>("Size")
                        .HasColumnType("decimal(20,0)");

                    // The nullable Guid? is what makes the relationship optional, and what makes
                    // Up create TypeID as a nullable column.
                    b.Property<Guid?>("TypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("TypeID");

                    b.HasIndex("Updated");

                    b.ToTable("Resources");
                });

            // Unlike the Log lookup tables it has no Abbr. Only Resource refers to it, through a
            // relationship that has no collection on this side.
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

                    b.ToTable("ResourceTypes");

                    b.HasData(
                        new
                        {
                            Id = new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"),
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4605),
                            Description = "Plik archiwum .zip",
                            IsDeleted = false,
                            Name = "Archive (.zip)",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4608)
                        },
                        new
                        {
                            Id = new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"),
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4611),
                            Description = "Plik grafiki",
                            IsDeleted = false,
                            Name = "Image",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4613)
                        });
                });

            // Both links are required and Restrict. Deleting a LogEntries row that still has
            // device entries is refused rather than cascaded, unlike the handshake, ICMP,
            // microphone and vote entries below, which are removed along with their LogEntries
            // row.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "Entry")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("EntryID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", "LogDeviceType")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("LogDeviceTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Entry");

                    b.Navigation("LogDeviceType");
                });

            // A LogEntries row can only be added for an existing LogType and an existing
            // IntegrationRelease. Neither parent can be deleted while LogEntries rows reference
            // it.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("LogEntries")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LogType");

                    b.Navigation("Release");
                });

            // Cascade means deleting a LogEntries row also deletes its handshake rows in the
            // database. That delete still fails if the same LogEntries row has device entries,
            // because of their Restrict link.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogHandshakeEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("HandshakeEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogICMPEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("ICMPEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("MicrophoneEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogMicrophoneType", "LogMicrophoneType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogMicrophoneTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // WithMany() takes no argument here because LogType's LogEntries collection
                    // already belongs to the LogEntryBlob relationship. Microphone entries are
                    // therefore reachable from LogType only by querying the LogMicrophoneEntry
                    // side.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany()
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("LogMicrophoneType");

                    b.Navigation("LogType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict means a vote result such as Value 0 cannot be deleted while any
                    // vote entry uses it.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", "ResultType")
                        .WithMany("VoteEntries")
                        .HasForeignKey("ResultTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("ResultType");
                });

            // Both sides are Restrict, so removing a release or a language first requires removing
            // its change rows.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationReleaseChanges", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", "Language")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("LanguageID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", "Release")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Language");

                    b.Navigation("Release");
                });

            // No IsRequired and no OnDelete: with TypeID nullable, the relationship is optional
            // and EF uses its default for optional links, ClientSetNull. In the database that
            // matches the constraint Up creates, which has no cascade action.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.Resource", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.ResourceType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeID");

                    b.Navigation("Type");
                });

            // Inverse collections are declared in a separate pass after all relationships are
            // configured, naming the collection each principal exposes.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Navigation("DeviceEntries");
                });

            // Five collections, one per entry kind. Deleting a LogEntries row cascades through
            // four of them, while DeviceEntries blocks the delete through its Restrict link.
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", b =>
                {
                    b.Navigation("VoteEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("LogEntries");

                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
