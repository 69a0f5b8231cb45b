using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230108210552_AddLogMicrophoneTables")]
    partial class AddLogMicrophoneTables
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("1c121339-a2e4-4095-8510-dda2fa28dcd5"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2be6e181-5b03-426f-97d2-a16d4a7ffc91"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("2c868a47-12dd-4edb-855e-38b56bde4de1"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("470cd978-b055-47d1-bea1-0f608596456f"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("94252272-8f65-491b-b774-9482c5908e1d"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("b8f748a7-7a6b-4c89-b3da-dee8c08c3fd7"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c3a95101-ee2f-4d5c-a9c6-078a90cf0479"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d9b49f5b-c5b8-4631-b8dd-0514e3b4854c"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ec0f71ef-45cd-42ce-b215-d5f77ac506ad"));

            migrationBuilder.CreateTable(
                name: "LogMicrophoneTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Abbr = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogMicrophoneTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LogMicrophoneEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    MicrophoneID = table.Column<int>(type: "int", nullable: false),
                    Kid = table.Column<int>(type: "int", nullable: false),
                    Rid = table.Column<int>(type: "int", nullable: false),
                    EventDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LogTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogEntryID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LogMicrophoneTypeID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Created = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Updated = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogMicrophoneEntries", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogEntries_LogEntryID",
                        column: x => x.LogEntryID,
                        principalTable: "LogEntries",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogMicrophoneTypes_LogMicrophoneTypeID",
                        column: x => x.LogMicrophoneTypeID,
                        principalTable: "LogMicrophoneTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_LogMicrophoneEntries_LogTypes_LogTypeID",
                        column: x => x.LogTypeID,
                        principalTable: "LogTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5224), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5263) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5269), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5272) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5275), new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5278) });

            migrationBuilder.InsertData(
                table: "LogMicrophoneTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("0abab4aa-b499-4650-9038-4825f97cdc3f"), "RejectRequest-2023-01-08 22:05:52.299616", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6200), "Logs of Microphone-RejectRequest", false, "RejectRequest", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6203) },
                    { new Guid("414ee0b1-757c-400e-a07b-1dd756987ea0"), "CancelWaiting-2023-01-08 22:05:52.299621", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6224), "Logs of Microphone-CancelWaiting", false, "CancelWaiting", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6228) },
                    { new Guid("97b53900-c5bd-48ec-9d49-40754cd94487"), "MicrophoneOff-2023-01-08 22:05:52.299623", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6247), "Logs of Microphone-MicrophoneOff", false, "MicrophoneOff", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6249) },
                    { new Guid("9ece0dee-33aa-4c1b-95fd-d803a5f13a17"), "MicrophoneOn-2023-01-08 22:05:52.299625", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6268), "Logs of Microphone-MicrophoneOn", false, "MicrophoneOn", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6271) }
                });

            migrationBuilder.InsertData(
                table: "LogTypes",
                columns: new[] { "Id", "Abbr", "Created", "Description", "IsDeleted", "Name", "Updated" },
                values: new object[,]
                {
                    { new Guid("18efc9da-34cd-490a-bc34-561f13f43e34"), "Handshake-2023-01-08 22:05:52.299587", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5888), "Logs of Handshake", false, "Handshake", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5892) },
                    { new Guid("3252e4ce-d432-4177-8986-592323586949"), "Device-2023-01-08 22:05:52.299560", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5719), "Logs of device", false, "Device", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5723) },
                    { new Guid("4c22e1e8-07fc-47a8-a7e9-bde6bd2d221c"), "Microphone-2023-01-08 22:05:52.299580", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5815), "Logs of Microphone", false, "Microphone", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5818) },
                    { new Guid("5d8c8631-e10a-429d-b0f8-d437f56f82eb"), "Voting-2023-01-08 22:05:52.299584", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5854), "Logs of Voting", false, "Voting", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5857) },
                    { new Guid("79eb3bea-7931-4e3f-aa7e-85aac18f90bf"), "Integration-2023-01-08 22:05:52.299573", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5752), "Logs of Integration", false, "Integration", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5754) },
                    { new Guid("a005cd12-fead-4f8e-af1c-38f24b9f860a"), "Camera-2023-01-08 22:05:52.299576", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5774), "Logs of Camera", false, "Camera", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5777) },
                    { new Guid("ad3266d3-433d-45cf-b88f-0b66d46a275b"), "ICMP-2023-01-08 22:05:52.299589", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5910), "Logs of ICMP", false, "ICMP", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5913) },
                    { new Guid("c11f3223-d0a5-4984-804b-b2e1952eeba0"), "NFC-2023-01-08 22:05:52.299582", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5834), "Logs of NFC", false, "NFC", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5837) },
                    { new Guid("d7b8da75-1fd1-4017-bc04-706d94313844"), "Settings-2023-01-08 22:05:52.299578", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5794), "Logs of Settings", false, "Settings", new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5797) }
                });

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Created",
                table: "LogMicrophoneEntries",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_IsDeleted",
                table: "LogMicrophoneEntries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Kid",
                table: "LogMicrophoneEntries",
                column: "Kid");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogEntryID",
                table: "LogMicrophoneEntries",
                column: "LogEntryID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogMicrophoneTypeID",
                table: "LogMicrophoneEntries",
                column: "LogMicrophoneTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_LogTypeID",
                table: "LogMicrophoneEntries",
                column: "LogTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_MicrophoneID",
                table: "LogMicrophoneEntries",
                column: "MicrophoneID");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Rid",
                table: "LogMicrophoneEntries",
                column: "Rid");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Token",
                table: "LogMicrophoneEntries",
                column: "Token");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Token_MicrophoneID",
                table: "LogMicrophoneEntries",
                columns: new[] { "Token", "MicrophoneID" });

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneEntries_Updated",
                table: "LogMicrophoneEntries",
                column: "Updated");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Abbr",
                table: "LogMicrophoneTypes",
                column: "Abbr",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Created",
                table: "LogMicrophoneTypes",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_IsDeleted",
                table: "LogMicrophoneTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Name",
                table: "LogMicrophoneTypes",
                column: "Name",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Name_Abbr",
                table: "LogMicrophoneTypes",
                columns: new[] { "Name", "Abbr" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_LogMicrophoneTypes_Updated",
                table: "LogMicrophoneTypes",
                column: "Updated");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "LogMicrophoneEntries");

            migrationBuilder.DropTable(
                name: "LogMicrophoneTypes");

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("18efc9da-34cd-490a-bc34-561f13f43e34"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("3252e4ce-d432-4177-8986-592323586949"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("4c22e1e8-07fc-47a8-a7e9-bde6bd2d221c"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("5d8c8631-e10a-429d-b0f8-d437f56f82eb"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("79eb3bea-7931-4e3f-aa7e-85aac18f90bf"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("a005cd12-fead-4f8e-af1c-38f24b9f860a"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("ad3266d3-433d-45cf-b88f-0b66d46a275b"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("c11f3223-d0a5-4984-804b-b2e1952eeba0"));

            migrationBuilder.DeleteData(
                table: "LogTypes",
                keyColumn: "Id",
                keyValue: new Guid("d7b8da75-1fd1-4017-bc04-706d94313844"));

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 1,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4472), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4537) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 2,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4542), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4544) });

            migrationBuilder.UpdateData(
                table: "Languages",
                keyColumn: "Id",
                keyValue: 3,
                columns: new[] { "Created", "Updated" },
                values: new object[] { new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4546), new DateTime(2023, 1, 8, 19, 47, 36, 705, DateTimeKind.Local).AddTicks(4548) });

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

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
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

                    b.Property<bool>("Processed")
                        .HasColumnType("bit");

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

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneEntry", b =>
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

                    b.HasIndex("Token", "MicrophoneID");

                    b.ToTable("LogMicrophoneEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneType", b =>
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

                    b.HasData(
                        new
                        {
                            Id = new Guid("0abab4aa-b499-4650-9038-4825f97cdc3f"),
                            Abbr = "RejectRequest-2023-01-08 22:05:52.299616",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6200),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6203)
                        },
                        new
                        {
                            Id = new Guid("414ee0b1-757c-400e-a07b-1dd756987ea0"),
                            Abbr = "CancelWaiting-2023-01-08 22:05:52.299621",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6224),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6228)
                        },
                        new
                        {
                            Id = new Guid("97b53900-c5bd-48ec-9d49-40754cd94487"),
                            Abbr = "MicrophoneOff-2023-01-08 22:05:52.299623",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6247),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6249)
                        },
                        new
                        {
                            Id = new Guid("9ece0dee-33aa-4c1b-95fd-d803a5f13a17"),
                            Abbr = "MicrophoneOn-2023-01-08 22:05:52.299625",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6268),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(6271)
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", b =>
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

                    b.HasData(
                        new
                        {
                            Id = new Guid("3252e4ce-d432-4177-8986-592323586949"),
                            Abbr = "Device-2023-01-08 22:05:52.299560",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5719),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5723)
                        },
                        new
                        {
                            Id = new Guid("79eb3bea-7931-4e3f-aa7e-85aac18f90bf"),
                            Abbr = "Integration-2023-01-08 22:05:52.299573",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5752),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5754)
                        },
                        new
                        {
                            Id = new Guid("a005cd12-fead-4f8e-af1c-38f24b9f860a"),
                            Abbr = "Camera-2023-01-08 22:05:52.299576",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5774),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5777)
                        },
                        new
                        {
                            Id = new Guid("d7b8da75-1fd1-4017-bc04-706d94313844"),
                            Abbr = "Settings-2023-01-08 22:05:52.299578",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5794),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5797)
                        },
                        new
                        {
                            Id = new Guid("4c22e1e8-07fc-47a8-a7e9-bde6bd2d221c"),
                            Abbr = "Microphone-2023-01-08 22:05:52.299580",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5815),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5818)
                        },
                        new
                        {
                            Id = new Guid("c11f3223-d0a5-4984-804b-b2e1952eeba0"),
                            Abbr = "NFC-2023-01-08 22:05:52.299582",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5834),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5837)
                        },
                        new
                        {
                            Id = new Guid("5d8c8631-e10a-429d-b0f8-d437f56f82eb"),
                            Abbr = "Voting-2023-01-08 22:05:52.299584",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5854),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5857)
                        },
                        new
                        {
                            Id = new Guid("18efc9da-34cd-490a-bc34-561f13f43e34"),
                            Abbr = "Handshake-2023-01-08 22:05:52.299587",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5888),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5892)
                        },
                        new
                        {
                            Id = new Guid("ad3266d3-433d-45cf-b88f-0b66d46a275b"),
                            Abbr = "ICMP-2023-01-08 22:05:52.299589",
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5910),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5913)
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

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

                    b.HasIndex("Name", "Culture")
                        .IsUnique();

                    b.ToTable("Languages");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5224),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5263)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5269),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5272)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5275),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 8, 22, 5, 52, 299, DateTimeKind.Local).AddTicks(5278)
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationReleaseChanges", b =>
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("MicrophoneEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneType", "LogMicrophoneType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogMicrophoneTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", "LogType")
                        .WithMany()
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("LogMicrophoneType");

                    b.Navigation("LogType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationReleaseChanges", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", "Language")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("LanguageID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", "Release")
                        .WithMany("ReleaseChanges")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Language");

                    b.Navigation("Release");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    b.Navigation("MicrophoneEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
