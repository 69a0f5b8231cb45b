#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SelvaFen.DataAccessLayer.Data;

#pragma warning disable CA1814 // Preferuj tablice wielowymiarowe od tablic tablic

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    [Migration("20230108214004_AddMoreLLogsTable")]
    partial class AddMoreLLogsTable
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MaxIdentifierLength 128 is the SQL Server identifier limit. Longer generated index
            // or key names would be shortened to fit it.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Integer keys in this model use SQL Server IDENTITY columns by default. Guid keys are
            // not affected and keep ValueGeneratedOnAdd without IDENTITY.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // This entity maps to the LogEntries table, even though the class name differs.
            // Foreign keys elsewhere name LogEntries as the principal table.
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

                    // Token is capped at 50 characters here and in both new log tables. A longer
                    // value fails on insert instead of being cut short.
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

            // This snapshot must match the table that Up creates. Any difference makes the next
            // scaffolded migration try to correct it.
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

                    b.HasIndex("Rid");

                    b.HasIndex("Token");

                    b.HasIndex("Updated");

                    b.ToTable("LogICMPEntries");
                });

            // The Token and MicrophoneID pair has no composite index here. Only single-column
            // indexes remain, matching the drop in Up.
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

                    // Because Name and Abbr are each unique already, this pair index accepts
                    // nothing that the single indexes would reject.
                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogMicrophoneTypes");

                    // These Ids and Abbr strings must be the same ones inserted by Up. If they
                    // differ, the next migration will delete and reinsert the rows again.
                    b.HasData(
                        new
                        {
                            Id = new Guid("67ce3641-df09-4d08-972a-8ec2b96de16e"),
                            Abbr = "RejectRequest-2023-01-08 22:40:04.180717",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7265),
                            Description = "Logs of Microphone-RejectRequest",
                            IsDeleted = false,
                            Name = "RejectRequest",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7268)
                        },
                        new
                        {
                            Id = new Guid("1d2e52b7-0b8e-47bb-b086-6f144b7cbcb5"),
                            Abbr = "CancelWaiting-2023-01-08 22:40:04.180727",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7284),
                            Description = "Logs of Microphone-CancelWaiting",
                            IsDeleted = false,
                            Name = "CancelWaiting",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7286)
                        },
                        new
                        {
                            Id = new Guid("f6aabde9-3fc1-4289-91ca-2ad56703b293"),
                            Abbr = "MicrophoneOff-2023-01-08 22:40:04.180728",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7298),
                            Description = "Logs of Microphone-MicrophoneOff",
                            IsDeleted = false,
                            Name = "MicrophoneOff",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7300)
                        },
                        new
                        {
                            Id = new Guid("037528f2-446b-41b5-9472-d78661d86764"),
                            Abbr = "MicrophoneOn-2023-01-08 22:40:04.180730",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7312),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7314)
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

                    // Nine categories are seeded here. Other code that refers to a category by Id
                    // must use these Guids, because each regeneration has changed them so far.
                    b.HasData(
                        new
                        {
                            Id = new Guid("078f17e9-75ca-4754-950b-a5382494593d"),
                            Abbr = "Device-2023-01-08 22:40:04.180673",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6923),
                            Description = "Logs of device",
                            IsDeleted = false,
                            Name = "Device",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6926)
                        },
                        new
                        {
                            Id = new Guid("80ff45c4-2a76-401a-8068-f7641275da7f"),
                            Abbr = "Integration-2023-01-08 22:40:04.180693",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6944),
                            Description = "Logs of Integration",
                            IsDeleted = false,
                            Name = "Integration",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6946)
                        },
                        new
                        {
                            Id = new Guid("2cd053c8-3125-41a1-a46f-106f5531f296"),
                            Abbr = "Camera-2023-01-08 22:40:04.180695",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6960),
                            Description = "Logs of Camera",
                            IsDeleted = false,
                            Name = "Camera",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6962)
                        },
                        new
                        {
                            Id = new Guid("fa45371e-397c-41e5-850c-7bd1f7ec809d"),
                            Abbr = "Settings-2023-01-08 22:40:04.180696",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6974),
                            Description = "Logs of Settings",
                            IsDeleted = false,
                            Name = "Settings",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6976)
                        },
                        new
                        {
                            Id = new Guid("27ec165d-43f7-4e63-8121-482b8ab49c84"),
                            Abbr = "Microphone-2023-01-08 22:40:04.180698",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6988),
                            Description = "Logs of Microphone",
                            IsDeleted = false,
                            Name = "Microphone",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6990)
                        },
                        new
                        {
                            Id = new Guid("e8102cb1-6dc2-417a-8a7e-e9e7f3edf58d"),
                            Abbr = "NFC-2023-01-08 22:40:04.180699",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7002),
                            Description = "Logs of NFC",
                            IsDeleted = false,
                            Name = "NFC",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7004)
                        },
                        new
                        {
                            Id = new Guid("0ab10aa2-c7f2-4150-8172-9cf2f4654756"),
                            Abbr = "Voting-2023-01-08 22:40:04.180700",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7017),
                            Description = "Logs of Voting",
                            IsDeleted = false,
                            Name = "Voting",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7019)
                        },
                        new
                        {
                            Id = new Guid("1cd1bee5-8c9b-4996-a2c7-6a1f42ea8b57"),
                            Abbr = "Handshake-2023-01-08 22:40:04.180703",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7043),
                            Description = "Logs of Handshake",
                            IsDeleted = false,
                            Name = "Handshake",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7045)
                        },
                        new
                        {
                            Id = new Guid("b209cbd6-1fbc-4712-a21d-95ca0d44a5a1"),
                            Abbr = "ICMP-2023-01-08 22:40:04.180704",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7057),
                            Description = "Logs of ICMP",
                            IsDeleted = false,
                            Name = "ICMP",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7059)
                        });
                });

            // The Cascade on ResultTypeID and the NoAction on LogEntryID are set in the
            // relationship block further down. This block holds only the columns and indexes.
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

                    // A unique Value lets each int map to exactly one result kind. Inserting a
                    // duplicate number fails.
                    b.HasIndex("Value")
                        .IsUnique();

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogVoteResultTypes");

                    // Value runs 0, 1, 2 in the order Za, Przeciw, Wstrzymuje się. Code that
                    // stores or compares these ints depends on that order.
                    b.HasData(
                        new
                        {
                            Id = new Guid("e54699a7-fb33-44bc-b73b-3ca839c2612b"),
                            Abbr = "Za-2023-01-08 22:40:04.180740",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7421),
                            Description = "Głos za",
                            IsDeleted = false,
                            Name = "Za",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7423),
                            Value = 0
                        },
                        new
                        {
                            Id = new Guid("3bbd5585-d186-4216-bae1-50ede79aa9f5"),
                            Abbr = "Przeciw-2023-01-08 22:40:04.180742",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7435),
                            Description = "Głos Przeciw",
                            IsDeleted = false,
                            Name = "Przeciw",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7438),
                            Value = 1
                        },
                        new
                        {
                            Id = new Guid("b806e11e-c0c7-4b73-af44-f80752848c22"),
                            Abbr = "Wstrzymuje się-2023-01-08 22:40:04.180744",
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7454),
                            Description = "Głos Wstrzymuje się",
                            IsDeleted = false,
                            Name = "Wstrzymuje się",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(7456),
                            Value = 2
                        });
                });

            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Language keys are IDENTITY, yet the seed rows set Id 1, 2 and 3 explicitly.
                    // Manually inserted rows should not reuse those numbers.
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

                    // Only Created and Updated differ from the previous build. That is why Up and
                    // Down touch just those two columns for Ids 1 to 3.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6384),
                            Culture = "en-US",
                            Description = "English",
                            IsDeleted = false,
                            Name = "English",
                            ShortCulture = "en",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6423)
                        },
                        new
                        {
                            Id = 2,
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6426),
                            Culture = "pl-PL",
                            Description = "Polski",
                            IsDeleted = false,
                            Name = "Polski",
                            ShortCulture = "pl",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6428)
                        },
                        new
                        {
                            Id = 3,
                            Created = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6431),
                            Culture = "de-DE",
                            Description = "Deutsch",
                            IsDeleted = false,
                            Name = "Deutsch",
                            ShortCulture = "de",
                            Updated = new DateTime(2023, 1, 8, 22, 40, 4, 180, DateTimeKind.Local).AddTicks(6433)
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

            // Deleting a LogTypes row cascades to every LogEntries row in that category.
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
                    // NoAction stops a LogEntries delete from reaching microphone rows by another
                    // path. Microphone rows also cascade from LogTypes, and SQL Server rejects
                    // multiple cascade paths to one table.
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

                    // This relationship has no inverse collection on LogType. LogType.LogEntries
                    // belongs only to the LogEntries relationship above.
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
                    // The rule matches the microphone log: removing a LogEntries row does not
                    // remove its vote rows, and the delete is refused while they exist.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Deleting a result kind removes every vote recorded with it.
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
                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
