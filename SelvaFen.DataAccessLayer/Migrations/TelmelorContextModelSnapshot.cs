/*
 * Holds the model as the TelmelorContext migrations currently see it: every entity, column type,
 * index, seed row and relationship the database is expected to have once the migrations have been
 * applied. When a new migration is added, EF compares the context's live model with this snapshot
 * to decide which operations to emit, and then replaces the snapshot with the new model. Its
 * content agrees with the BuildTargetModel of AddRelationBetweenResourceAndType, except for the
 * order in which some seed rows are listed. Nothing in it runs against the database.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SelvaFen.DataAccessLayer.Data;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    [DbContext(typeof(TelmelorContext))]
    partial class TelmelorContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Builds the snapshot model only when EF needs it, such as while a new migration is being
        /// added. The model described here must match the state the database reaches after the
        /// latest migration; otherwise the next migration's operations are computed from a wrong
        /// baseline.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These annotations are the values the next migration is compared against.
            // MaxIdentifierLength again records SQL Server's 128-character limit on names, which
            // bounds the index and key names EF creates.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.12")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Recording IDENTITY as the model-wide default here lets EF see that int keys already
            // use it, so the next migration emits no change for them.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // The snapshot holds LogDeviceEntries with all its columns non-nullable and eight
            // secondary indexes. A new migration compares against exactly this, so a change to any
            // property's type, length or nullability in the entity class shows up as an
            // AlterColumn.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceEntry", b =>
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

                    // Token's limit of 50 is recorded here. Raising or lowering the maximum length
                    // in the entity class makes the next migration alter the column, and lowering
                    // it fails on SQL Server if existing data is longer.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    // Id is the primary key, and ValueGeneratedOnAdd above means EF, not the
                    // caller, supplies the Guid when an entry is added.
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

            // Lookup table whose seed rows the snapshot keeps under the Ids Up inserted. A later
            // model that keeps these Ids and values yields no data operations for this table.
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

                    // Seed rows listed in the same order as in the migration's target model. Since
                    // rows are matched by Id, a reordering alone produces no operation.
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

            // LogEntries keeps Entry unindexed and every other non-key column indexed. Adding an
            // index on Entry in the model would fail, since SQL Server does not allow an
            // nvarchar(max) column as an index key.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    // Entry is required, so a LogEntries row with a NULL entry text is refused,
                    // both by EF validation of required properties on save and by the NOT NULL
                    // column.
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

            // Handshake entries carry no type link, only LogEntryID, which the relationship
            // section below wires to LogEntries with cascade delete.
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

            // ICMP entries share the handshake shape column for column, each in its own table, so
            // a change to one type does not carry over to the other.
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

            // Microphone entries are the only entry type here with both a type link of their own
            // and a direct LogTypeID. All ten non-key columns except EventDate are indexed.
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

                    // MicrophoneID is indexed here but has no relationship, so nothing in the
                    // database rejects an id that does not exist elsewhere.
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

            // Four microphone types, each unique by Name and by Abbr, as seeded by Up.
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

                    // Here MicrophoneOff is listed first, whereas the migration's target model
                    // lists RejectRequest first. The set of rows and values is the same, and seed
                    // data is compared by Id, so this ordering produces no operation.
                    b.HasData(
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
                            Id = new Guid("367a75b3-7a8c-4b67-8732-42a172f4070f"),
                            Abbr = "MicrophoneOn-2023-01-13 09:44:57.255425",
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4259),
                            Description = "Logs of Microphone-MicrophoneOn",
                            IsDeleted = false,
                            Name = "MicrophoneOn",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4261)
                        });
                });

            // LogTypes keeps its nine seeded categories here. An entity referencing one of them
            // must use the Guid shown, since the names are values, not keys.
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

                    // The seed rows run in creation-tick order from 3949 to 4109. Every seed row
                    // in the model has IsDeleted false.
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

            // Vote entries keep MicrophoneID unindexed, unlike microphone entries. A query
            // filtering votes by microphone alone has no index to use.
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

            // Vote result types add Value to the usual lookup shape; its uniqueness is enforced by
            // the index declared below.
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

                    // With Value unique, inserting a fourth result with Value 1 fails. A new
                    // result needs a number not yet taken, such as 3.
                    b.HasIndex("Value")
                        .IsUnique();

                    b.HasIndex("Name", "Abbr")
                        .IsUnique();

                    b.ToTable("LogVoteResultTypes");

                    // The three seed rows pair Za with 0, Przeciw with 1 and Wstrzymuje się with
                    // 2. Code that reads Value sees these numbers, not the Guid Ids.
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

            // Languages use an int IDENTITY key. Their seed rows keep fixed Ids 1 to 3, so the
            // migration updated these rows in place instead of replacing them.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n.Language", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Id is an IDENTITY column, so a row added by the application gets its key
                    // from the database. After the seeded 1, 2 and 3, the first such row receives
                    // 4.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<DateTime>("Created")
                        .HasColumnType("datetime2");

                    b.Property<string>("Culture")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("nvarchar(15)");

                    // With no IsRequired call, Description is nullable. It is the only optional
                    // string column in the whole model.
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

                    // The Created and Updated stamps here are the ones the migration's Up wrote.
                    // Both are stored in datetime2 without any kind or offset.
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

            // Release rows are unique by Version, by Checksum and by the pair of both, and the
            // unique indexes apply whether or not IsDeleted is set.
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

                    // Version allows at most 10 characters. A version string of 11 or more
                    // characters is rejected when saved.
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

            // Change rows have two required Restrict links, to a release and to a language, and
            // may repeat the same pair any number of times.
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

            // Resource now includes TypeID, the column the migration added. Its nullability and
            // index are recorded here so the next migration does not add them again.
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

                    // Size is stored as decimal(20,0): up to 20 digits, whole numbers only.
                    b.Property<decimal>("Size")
                        .HasColumnType("decimal(20,0)");

                    // Guid? makes the column nullable. NULL stands for a resource with no type and
                    // passes the foreign key without a lookup.
                    b.Property<Guid?>("TypeID")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTime>("Updated")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("IsDeleted");

                    // The TypeID index matches IX_Resources_TypeID, the index the migration
                    // creates. EF uses that name when it later needs to drop or rename the index.
                    b.HasIndex("TypeID");

                    b.HasIndex("Updated");

                    b.ToTable("Resources");
                });

            // ResourceTypes has a unique Name and no Abbr. Resource is the only entity that
            // references it.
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

                    // Image is listed before Archive (.zip) here, the reverse of the migration's
                    // target model. The rows are matched by Id, so the order has no effect.
                    b.HasData(
                        new
                        {
                            Id = new Guid("eb9234ed-8e8c-4c11-890a-0e3728067789"),
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4611),
                            Description = "Plik grafiki",
                            IsDeleted = false,
                            Name = "Image",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4613)
                        },
                        new
                        {
                            Id = new Guid("adf4146c-16de-4446-972d-5b037a10f7cc"),
                            Created = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4605),
                            Description = "Plik archiwum .zip",
                            IsDeleted = false,
                            Name = "Archive (.zip)",
                            Updated = new DateTime(2023, 1, 13, 9, 44, 57, 255, DateTimeKind.Local).AddTicks(4608)
                        });
                });

            // Device entries point at LogEntries and at LogDeviceTypes with Restrict on both. A
            // LogEntries row cannot be deleted while device entries reference it.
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

            // LogEntries requires both a LogType and an IntegrationRelease, and neither of those
            // can be deleted while entries reference it.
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

            // Cascade: deleting a LogEntries row removes its handshake rows as well.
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

            // Microphone entries cascade from LogEntries but are Restrict toward their microphone
            // type and log type, so those two cannot be deleted while referenced.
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

                    // This link has no inverse collection; LogType's LogEntries navigation belongs
                    // to the LogEntryBlob relationship instead.
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogType", "LogType")
                        .WithMany()
                        .HasForeignKey("LogTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("LogMicrophoneType");

                    b.Navigation("LogType");
                });

            // Vote entries go with their LogEntries row on delete, and block deletion of the
            // result type they use.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteEntry", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogEntryBlob", "LogEntry")
                        .WithMany("VoteEntries")
                        .HasForeignKey("LogEntryID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogVoteResultType", "ResultType")
                        .WithMany("VoteEntries")
                        .HasForeignKey("ResultTypeID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LogEntry");

                    b.Navigation("ResultType");
                });

            // Change rows block deletion of both their language and their release.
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

            // The optional link to ResourceType has no inverse collection and no OnDelete. EF's
            // default for optional links, ClientSetNull, applies, and the database side is the
            // no-action constraint the migration creates.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.Resource", b =>
                {
                    b.HasOne("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Res.ResourceType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeID");

                    b.Navigation("Type");
                });

            // Inverse navigations are declared in a separate pass after all relationships exist.
            // DeviceEntries here is the collection side of LogDeviceEntry.LogDeviceType.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.AppLogs.LogDeviceType", b =>
                {
                    b.Navigation("DeviceEntries");
                });

            // Of these five collections, four hold cascade-deleted entries, while DeviceEntries
            // holds entries whose Restrict link blocks deleting the LogEntries row.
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

            // A release exposes both its log entries and its change rows, and each of these blocks
            // the release from being deleted while any row remains.
            modelBuilder.Entity("SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration.IntegrationRelease", b =>
                {
                    b.Navigation("LogEntries");

                    b.Navigation("ReleaseChanges");
                });
#pragma warning restore 612, 618
        }
    }
}
