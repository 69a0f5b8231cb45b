#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SelvaFen.DataAccessLayer.Data;

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230108215807_AddReleationBetweenLogEntryAndRelease")]
    partial class AddReleationBetweenLogEntryAndRelease
    {
        /// <inheritdoc />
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
                            Id = new Guid("cff79d82-47d9-4c90-a262-a9708812dacc"),
                            Abbr = "RejectRequest-2023-01-08 22:58:06.942000",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(34),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(37)
                        },
                        new
                        {
                            Id = new Guid("a170f3ad-c766-40b1-b59d-010952ba5b4f"),
                            Abbr = "CancelWaiting-2023-01-08 22:58:06.942004",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(57),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(60)
                        },
                        new
                        {
                            Id = new Guid("b61111ee-68e9-4cde-af94-8bd61a410910"),
                            Abbr = "MicrophoneOff-2023-01-08 22:58:06.942006",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(82),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(85)
                        },
                        new
                        {
                            Id = new Guid("02bab0d9-624f-4904-ab53-7c8e137be4a2"),
                            Abbr = "MicrophoneOn-2023-01-08 22:58:06.942009",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(106),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(110)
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
                            Id = new Guid("04ca391e-8942-4dd1-8f0d-fbc54f19502d"),
                            Abbr = "Device-2023-01-08 22:58:06.941941",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9531),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9536)
                        },
                        new
                        {
                            Id = new Guid("e402250b-26df-498c-83aa-17c2ec5e3728"),
                            Abbr = "Integration-2023-01-08 22:58:06.941961",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9638),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9642)
                        },
                        new
                        {
                            Id = new Guid("8bfef0a4-6e01-4a33-814f-40772111604a"),
                            Abbr = "Camera-2023-01-08 22:58:06.941964",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9667),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9670)
                        },
                        new
                        {
                            Id = new Guid("061bb6ba-964c-4241-8ace-219d12143efa"),
                            Abbr = "Settings-2023-01-08 22:58:06.941967",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9692),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9696)
                        },
                        new
                        {
                            Id = new Guid("e5cf3a87-ab37-4639-9634-2e0f517724a0"),
                            Abbr = "Microphone-2023-01-08 22:58:06.941970",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9717),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9721)
                        },
                        new
                        {
                            Id = new Guid("4c57b5a3-13e2-4601-991a-634a17b5b156"),
                            Abbr = "NFC-2023-01-08 22:58:06.941972",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9741),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9745)
                        },
                        new
                        {
                            Id = new Guid("7cd68e4d-12bf-4e56-b650-2b6b229803bc"),
                            Abbr = "Voting-2023-01-08 22:58:06.941975",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9766),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9769)
                        },
                        new
                        {
                            Id = new Guid("1f7286c3-2e8c-4dc1-92aa-0975d01ad88e"),
                            Abbr = "Handshake-2023-01-08 22:58:06.941979",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9807),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9810)
                        },
                        new
                        {
                            Id = new Guid("f428d87d-2b4f-47bb-be73-955f8f8afb88"),
                            Abbr = "ICMP-2023-01-08 22:58:06.941981",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9832),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9836)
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
                            Id = new Guid("a668f60f-bbfa-40cc-b028-21947dfc5540"),
                            Abbr = "Za-2023-01-08 22:58:06.942025",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(276),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(279),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("1eca51ab-ef53-4bca-9de6-ab43d3867d7f"),
                            Abbr = "Przeciw-2023-01-08 22:58:06.942028",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(300),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(303),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("d7081320-4428-4ad3-a82b-9cff67ed6a21"),
                            Abbr = "Wstrzymuje się-2023-01-08 22:58:06.942031",
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(334),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 942, DateTimeKind.Local).AddTicks(338),
                            Value = 2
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
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(8967),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9019)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9024),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9028)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9032),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 8, 22, 58, 6, 941, DateTimeKind.Local).AddTicks(9036)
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

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", b =>
                {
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
