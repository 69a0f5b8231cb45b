/*
 * Schema migration that changes only seed data. Up removes the four LogTypes rows seeded earlier
 * and inserts nine rows under new Guid keys; it also rewrites the Created and Updated stamps of
 * the three seeded Languages rows. Down undoes both steps. Seed rows are matched by primary key,
 * so a changed Guid shows up as a delete plus an insert rather than an update. In both directions
 * the deletes run before the inserts. BuildTargetModel describes the whole model as it stands
 * after Up, and EF Core diffs against it when the next migration is built, so its HasData rows
 * must equal what Up writes.
 */
using System;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Prefer 'static readonly' fields over constant array arguments if the called method is called repeatedly and is not mutating the passed array

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230108184737_AddLogType")]
    public class AddLogType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The four old LogTypes rows must go before the InsertData below. Name is uniquely
            // indexed, and Device, Integration, Camera and Settings exist on both sides; inserting
            // first would break that index. The model maps LogEntries.LogTypeID to LogTypes with
            // cascade delete. So where the database constraint matches the model, log entries
            // pointing at these Ids are removed along with the type row.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1c4a5ab3-e176-4bbb-bc10-81abe58cd73e"));

            // Second of the four old keys. Each DeleteData removes exactly one row by Id; the Id
            // is a Guid, so the key value must be a Guid and not a string.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("bbb86e07-b16e-470f-89fa-168629ec51ab"));

            // Third old key, the row named Settings. Its replacement is inserted below under a
            // different Guid.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d0f94b0c-093a-4662-8b97-632b329de3a3"));

            // Fourth old key, the row named Device. Deleting a key that is already absent affects
            // no rows, and the migration goes on.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("f2802738-e144-4b83-b929-150673982779"));

            // Only the Created and Updated columns of Languages row 1 change; Culture, Name and
            // the other columns are left as they are. The pair of values must match the HasData
            // entry for Id 1 in BuildTargetModel. If they drift, the next diff reports the row as
            // changed again. AddTicks(4472) adds 4472 × 100 ns, which is 447.2 µs past the whole
            // millisecond.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4472), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4537) });

            // Same column pair for Languages row 2. Here Updated is AddTicks(4544) against
            // Created's AddTicks(4542), so Updated is 2 ticks, or 200 ns, later.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4542), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4544) });

            // Same column pair for Languages row 3, the last seeded language. Row keys are the
            // explicit ints 1 to 3 from HasData, not identity values issued by the database.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4546), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4548) });

            // Nine rows go in through one InsertData call with a two-dimensional array, one inner
            // row per record. The columns list fixes the order in each row: Id, Abbr, Created,
            // Description, IsDeleted, Name, Updated. Every row repeats its Name at the start of
            // Abbr, so both unique indexes, on Name and on Abbr, stay satisfied. Each row's
            // Updated lies a few ticks after its Created; for example, Settings has 5396 and 5398.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1c121339-a2e4-4095-8510-dda2fa28dcd5"), "Settings-2023-01-08 19:47:36.705538", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5396), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5398) },
                    { new Guid("2be6e181-5b03-426f-97d2-a16d4a7ffc91"), "Handshake-2023-01-08 19:47:36.705546", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5470), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5472) },
                    { new Guid("2c868a47-12dd-4edb-855e-38b56bde4de1"), "NFC-2023-01-08 19:47:36.705541", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5426), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5428) },
                    { new Guid("470cd978-b055-47d1-bea1-0f608596456f"), "Camera-2023-01-08 19:47:36.705537", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5383), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5385) },
                    { new Guid("94252272-8f65-491b-b774-9482c5908e1d"), "Voting-2023-01-08 19:47:36.705543", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5441), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5442) },
                    { new Guid("b8f748a7-7a6b-4c89-b3da-dee8c08c3fd7"), "Integration-2023-01-08 19:47:36.705535", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5369), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5371) },
                    { new Guid("c3a95101-ee2f-4d5c-a9c6-078a90cf0479"), "Device-2023-01-08 19:47:36.705511", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5350), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5352) },
                    { new Guid("d9b49f5b-c5b8-4631-b8dd-0514e3b4854c"), "ICMP-2023-01-08 19:47:36.705547", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5483), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5485) },
                    { new Guid("ec0f71ef-45cd-42ce-b215-d5f77ac506ad"), "Microphone-2023-01-08 19:47:36.705540", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5412), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5414) }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down works in the reverse order from Up. It deletes the nine rows Up inserted before
            // putting back the four earlier rows. Reinserting first would clash on the unique Name
            // index for the four shared names.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1c121339-a2e4-4095-8510-dda2fa28dcd5"));

            // Removes the Handshake row that Up added. Any entry rows still pointing at it fall
            // under the cascade rule described on the Up deletes.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2be6e181-5b03-426f-97d2-a16d4a7ffc91"));

            // Removes the NFC row that Up added. No row of the same name comes back in Down.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2c868a47-12dd-4edb-855e-38b56bde4de1"));

            // Removes the Camera row under its new key. A Camera row is reinserted below under its
            // earlier Guid.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("470cd978-b055-47d1-bea1-0f608596456f"));

            // Removes the Voting row that Up added.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("94252272-8f65-491b-b774-9482c5908e1d"));

            // Removes the Integration row under its new key. It is reinserted below under its
            // earlier Guid.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("b8f748a7-7a6b-4c89-b3da-dee8c08c3fd7"));

            // Removes the Device row under its new key. It is reinserted below under its earlier
            // Guid.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c3a95101-ee2f-4d5c-a9c6-078a90cf0479"));

            // Removes the ICMP row that Up added.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d9b49f5b-c5b8-4631-b8dd-0514e3b4854c"));

            // Ninth and last of the rows Up added, the Microphone row. After this, the table holds
            // none of Up's keys.
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ec0f71ef-45cd-42ce-b215-d5f77ac506ad"));

            // Sets the Created and Updated columns of Languages row 1 back to the values that Down
            // restores. No other column was touched by Up, so none needs restoring.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2106), new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2142) });

            // Restores the column pair on Languages row 2. Updated again sits 1 tick after
            // Created: AddTicks(2147) against AddTicks(2146).
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2146), new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2147) });

            // Restores the column pair on Languages row 3.
            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2202), new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2204) });

            // Reinserts the four rows that Up deleted, using their earlier Guids and Abbr strings.
            // The deletes above have already freed the four names in the unique Name index.
            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("1c4a5ab3-e176-4bbb-bc10-81abe58cd73e"), "Camera-2023-01-08 19:42:57.092256", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2572), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2574) },
                    { new Guid("bbb86e07-b16e-470f-89fa-168629ec51ab"), "Integration-2023-01-08 19:42:57.092254", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2559), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2560) },
                    { new Guid("d0f94b0c-093a-4662-8b97-632b329de3a3"), "Settings-2023-01-08 19:42:57.092257", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2584), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2586) },
                    { new Guid("f2802738-e144-4b83-b929-150673982779"), "Device-2023-01-08 19:42:57.092239", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2530), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 19, 42, 57, 92, DateTimeKind.Local).AddTicks(2532) }
                });
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version this snapshot was built with. A
            // MaxIdentifierLength of 128 matches the SQL Server limit on identifier length.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Integer keys in this model map to SQL Server IDENTITY columns unless a property says
            // otherwise. Guid keys are not affected.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // First block for LogEntryBlob covers its columns, keys and indexes. Its relationship
            // to LogType is declared in a separate block further down.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    // ValueGeneratedOnAdd on a Guid key means EF Core fills in a new Guid when an
                    // entity is added without one. Rows that give an explicit Id keep it.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Entry is required and unbounded, so a null is rejected but there is no
                    // length limit.
                    b.Property<string>("Entry")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // Plain int column with an index of its own further down.
                    b.Property<int>("Kid")
                        .HasColumnType("int");

                    // Foreign key to LogTypes.Id. The link itself, required with cascade delete,
                    // is configured in the relationship block further down.
                    b.Property<Guid>("LogTypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<bool>("Processed")
                        .HasColumnType("bit");

                    // Plain int column with an index of its own further down.
                    b.Property<int>("Rid")
                        .HasColumnType("int");

                    // Token is required and limited to 50 characters. That keeps it short enough
                    // for the index on Token below.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Id is the single-column primary key.
                    b.HasKey("Id");

                    // Created, IsDeleted, Kid, LogTypeID, Processed, Rid, Token and Updated each
                    // get their own non-unique index. Duplicate values are allowed in all of them.
                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Kid");

                    b.HasIndex("LogTypeID");

                    b.HasIndex("Processed");

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    // Passing a null schema leaves the table in the database's default schema.
                    b.ToTable("LogEntries", (string)null);
                });

            // LogType lookup table. Name and Abbr are each unique, and the nine seeded rows below
            // are the state Up leaves behind.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", b =>
                {
                    // Seeded rows give this Guid key explicitly. Only rows added at runtime
                    // without an Id get a generated one.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    // Abbr is required and limited to 250 characters. The seeded values include
                    // Name plus extra text, so they stay well inside that limit.
                    b.Property<string>("Abbr")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("nvarchar(250)");

                    // Created and Updated are stored as datetime2. DateTimeKind.Local on the seed
                    // values is not saved; only the clock value reaches the column.
                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Description is required and unbounded.
                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // Name is required and limited to 200 characters. The unique index below makes
                    // each name appear at most once.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // A unique index means no two rows may share an Abbr. Both Up and Down delete
                    // first partly for this reason.
                    b.HasIndex("Abbr")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    // No two rows may share a Name. This is the index that forces the
                    // delete-before-insert order in Up and Down.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // Unique composite index over Name and Abbr together.
                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    // The table name must match the one passed to DeleteData and InsertData in Up
                    // and Down.
                    b.ToTable("LogTypes", (string)null);

                    // Holds nine seed rows, the same Ids and values that Up inserts. The next
                    // migration diff compares against this list, so changing any value here
                    // without a migration makes that diff emit update, delete or insert steps.
                    b.HasData(
                        new
                        {
                            Id = new Guid("c3a95101-ee2f-4d5c-a9c6-078a90cf0479"),
                            Abbr = "Device-2023-01-08 19:47:36.705511",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5350),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5352)
                        },
                        new
                        {
                            Id = new Guid("b8f748a7-7a6b-4c89-b3da-dee8c08c3fd7"),
                            Abbr = "Integration-2023-01-08 19:47:36.705535",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5369),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5371)
                        },
                        new
                        {
                            Id = new Guid("470cd978-b055-47d1-bea1-0f608596456f"),
                            Abbr = "Camera-2023-01-08 19:47:36.705537",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5383),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5385)
                        },
                        new
                        {
                            Id = new Guid("1c121339-a2e4-4095-8510-dda2fa28dcd5"),
                            Abbr = "Settings-2023-01-08 19:47:36.705538",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5396),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5398)
                        },
                        new
                        {
                            Id = new Guid("ec0f71ef-45cd-42ce-b215-d5f77ac506ad"),
                            Abbr = "Microphone-2023-01-08 19:47:36.705540",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5412),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5414)
                        },
                        new
                        {
                            Id = new Guid("2c868a47-12dd-4edb-855e-38b56bde4de1"),
                            Abbr = "NFC-2023-01-08 19:47:36.705541",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5426),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5428)
                        },
                        new
                        {
                            Id = new Guid("94252272-8f65-491b-b774-9482c5908e1d"),
                            Abbr = "Voting-2023-01-08 19:47:36.705543",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5441),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5442)
                        },
                        new
                        {
                            Id = new Guid("2be6e181-5b03-426f-97d2-a16d4a7ffc91"),
                            Abbr = "Handshake-2023-01-08 19:47:36.705546",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5470),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5472)
                        },
                        new
                        {
                            Id = new Guid("d9b49f5b-c5b8-4631-b8dd-0514e3b4854c"),
                            Abbr = "ICMP-2023-01-08 19:47:36.705547",
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5483),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(5485)
                        });
                });

            // Language table with an int identity key. Culture, ShortCulture and Name are each
            // unique.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    // Int key generated on add, backed by the IDENTITY setting on the next line.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Marks Id as an IDENTITY column. The database assigns values for rows
                    // inserted without one, while seeded rows carry explicit Ids 1 to 3.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Culture is required and limited to 15 characters. Seeded values take the
                    // form "en-US".
                    b.Property<string>("Culture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // Description has no IsRequired call, so it is the one nullable text column
                    // here.
                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    // ShortCulture is required, limited to 15 characters, and unique. Seeded
                    // values take the form "en".
                    b.Property<string>("ShortCulture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Id is the primary key.
                    b.HasKey("Id");

                    b.HasIndex("Created");

                    // Culture, Name and ShortCulture each carry a unique index. Adding a second
                    // row for an existing culture is rejected.
                    b.HasIndex("Culture")
                        .IsUnique();

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ShortCulture")
                        .IsUnique();

                    b.HasIndex("Updated");

                    // Unique composite index over Name and Culture together.
                    b.HasIndex("Name", "Culture")
                        .IsUnique();

                    b.ToTable("Languages", (string)null);

                    // Three seed rows. Up's UpdateData calls set exactly these Created and Updated
                    // values, which keeps the next diff empty for these rows.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4472),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4537)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4542),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4544)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4546),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4548)
                        });
                });

            // IntegrationRelease table with an int identity key. Checksum and Version are each
            // unique.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // IDENTITY setting for the int key, as on Language.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Checksum is required and limited to 255 characters.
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

                    // Version is required and limited to 10 characters.
                    b.Property<string>("Version")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("Id");

                    // No two releases may share a Checksum.
                    b.HasIndex("Checksum")
                        .IsUnique();

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("Updated");

                    // No two releases may share a Version.
                    b.HasIndex("Version")
                        .IsUnique();

                    // Unique composite index over Checksum and Version together.
                    b.HasIndex("Checksum", "Version")
                        .IsUnique();

                    b.ToTable("IntegrationReleases", (string)null);
                });

            // Holds per-language change texts for a release. Each row points at one Language and
            // one IntegrationRelease.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationReleaseChanges", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Change is required and unbounded.
                    b.Property<string>("Change")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("bit");

                    // Foreign key to Languages.Id, wired up in a relationship block further down.
                    b.Property<int>("LanguageID")
                        .HasColumnType("int");

                    // Foreign key to IntegrationReleases.Id, wired up in a relationship block
                    // further down.
                    b.Property<int>("ReleaseID")
                        .HasColumnType("int");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Id is the primary key. Neither foreign key is unique, so a release may have
                    // many change rows in each language.
                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("LanguageID");

                    b.HasIndex("ReleaseID");

                    b.HasIndex("Updated");

                    b.ToTable("IntegrationReleaseChanges", (string)null);
                });

            // Second block for LogEntryBlob. It adds only the relationship, after every entity's
            // columns have been declared.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    // Each log entry needs exactly one LogType, and a type may have many entries.
                    // Deleting a type cascades to its entries, which is why deleting LogTypes rows
                    // in Up and Down can remove entry rows as well.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Exposes the LogType navigation that this relationship fills.
                    b.Navigation("LogType");
                });

            // Relationships for change rows, both required and both with cascade delete.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationReleaseChanges", b =>
                {
                    // Deleting a Language removes every change row written in that language.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", "Language")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("LanguageID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a release removes all of its change rows.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", "Release")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Language");

                    b.Navigation("Release");
                });

            // Inverse side of the LogEntryBlob link. LogType holds the collection of its entries.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            // Inverse side of the Language link on change rows.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            // Inverse side of the Release link on change rows.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
