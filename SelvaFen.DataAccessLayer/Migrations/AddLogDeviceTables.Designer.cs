using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230109075238_AddLogDeviceTables")]
    partial class AddLogDeviceTables
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogDeviceEntry", b =>
                {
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

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogDeviceType", b =>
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

                    b.ToTable("LogDeviceTypes");

                    b.HasData(
                        new
                        {
                            Id = new Guid("e011d443-23a6-4443-bde6-19bb0e334e44"),
                            Abbr = "Connected-2023-01-09 08:52:38.161460",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4618),
                            Description = "Logs of Device-Connected",
                            IsDeleted = false,
                            Name = "Connected",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4619)
                        },
                        new
                        {
                            Id = new Guid("74296e95-90d7-4aab-b296-6169611fc988"),
                            Abbr = "Disconnected-2023-01-09 08:52:38.161462",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4630),
                            Description = "Logs of Device-Disconnected",
                            IsDeleted = false,
                            Name = "Disconnected",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4632)
                        });
                });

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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogHandshakeEntry", b =>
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogICMPEntry", b =>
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
                            Id = new Guid("fd24ca40-e842-4349-80c0-87888ad2f8a1"),
                            Abbr = "RejectRequest-2023-01-09 08:52:38.161435",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4366),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4368)
                        },
                        new
                        {
                            Id = new Guid("7ccc7adb-fbe5-4cf6-80b8-2573a39e4351"),
                            Abbr = "CancelWaiting-2023-01-09 08:52:38.161437",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4378),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4380)
                        },
                        new
                        {
                            Id = new Guid("aefcdf29-2dcb-417d-82eb-081f55e51498"),
                            Abbr = "MicrophoneOff-2023-01-09 08:52:38.161438",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4390),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4391)
                        },
                        new
                        {
                            Id = new Guid("4c87d4af-ff36-47b6-bc35-e4266384886b"),
                            Abbr = "MicrophoneOn-2023-01-09 08:52:38.161439",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4401),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4403)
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
                            Id = new Guid("5f83bba9-2de2-483c-8425-cbe09f62dd24"),
                            Abbr = "Device-2023-01-09 08:52:38.161393",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4036),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4038)
                        },
                        new
                        {
                            Id = new Guid("0b9d2d57-97c6-4d68-8ebb-a8b296168df9"),
                            Abbr = "Integration-2023-01-09 08:52:38.161404",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4053),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4055)
                        },
                        new
                        {
                            Id = new Guid("15271c3a-cea0-4d88-b3dc-1503a98c446f"),
                            Abbr = "Camera-2023-01-09 08:52:38.161405",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4065),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4067)
                        },
                        new
                        {
                            Id = new Guid("56fe0485-1ceb-41e1-bc94-877453bcd604"),
                            Abbr = "Settings-2023-01-09 08:52:38.161407",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4077),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4079)
                        },
                        new
                        {
                            Id = new Guid("b49ab914-c453-4ba4-b3a4-97796bc66992"),
                            Abbr = "Microphone-2023-01-09 08:52:38.161408",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4089),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4091)
                        },
                        new
                        {
                            Id = new Guid("76ee6e95-5fc3-4a51-b74d-36ec4c6bf9ef"),
                            Abbr = "NFC-2023-01-09 08:52:38.161415",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4161),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4163)
                        },
                        new
                        {
                            Id = new Guid("e8a9b8ac-f179-4ebb-9382-c79b8355279a"),
                            Abbr = "Voting-2023-01-09 08:52:38.161416",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4173),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4175)
                        },
                        new
                        {
                            Id = new Guid("d3353bd8-8680-4e6f-ad8d-3dd6fcbe66e7"),
                            Abbr = "Handshake-2023-01-09 08:52:38.161418",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4195),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4196)
                        },
                        new
                        {
                            Id = new Guid("ed75c11d-e96f-4ada-bbaa-2032fe3475f2"),
                            Abbr = "ICMP-2023-01-09 08:52:38.161419",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4206),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4208)
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogVoteEntry", b =>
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogVoteResultType", b =>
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

                    b.HasData(
                        new
                        {
                            Id = new Guid("658fc720-c3f5-4447-814d-8f31cb1a707a"),
                            Abbr = "Za-2023-01-09 08:52:38.161448",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4501),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4502),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("19076a6b-a740-44bf-966e-0ebf6363e5a3"),
                            Abbr = "Przeciw-2023-01-09 08:52:38.161450",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4514),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4516),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("8d253a0b-2fae-41db-940c-ee67c1282798"),
                            Abbr = "Wstrzymuje się-2023-01-09 08:52:38.161452",
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4530),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(4532),
                            Value = 2
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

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
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3686),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3726)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3729),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3731)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3733),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 9, 8, 52, 38, 161, DateTimeKind.Local).AddTicks(3735)
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogDeviceEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "Entry")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("EntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogDeviceType", "LogDeviceType")
                        .WithMany("DeviceEntries")
                        .HasForeignKey("LogDeviceTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Entry");

                    b.Navigation("LogDeviceType");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", "LogType")
                        .WithMany("LogEntries")
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", "Release")
                        .WithMany("LogEntries")
                        .HasForeignKey("ReleaseID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogType");

                    b.Navigation("Release");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogHandshakeEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("HandshakeEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogICMPEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("ICMPEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("LogEntry");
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogVoteEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogVoteResultType", "ResultType")
                        .WithMany("VoteEntries")
                        .HasForeignKey("ResultTypeID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("ResultType");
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogDeviceType", b =>
                {
                    b.Navigation("DeviceEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
                    b.Navigation("DeviceEntries");

                    b.Navigation("HandshakeEntries");

                    b.Navigation("ICMPEntries");

                    b.Navigation("MicrophoneEntries");

                    b.Navigation("VoteEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogMicrophoneType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogType", b =>
                {
                    b.Navigation("LogEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogVoteResultType", b =>
                {
                    b.Navigation("VoteEntries");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Navigation("ReleaseChanges");
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("LogEntries");

                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
