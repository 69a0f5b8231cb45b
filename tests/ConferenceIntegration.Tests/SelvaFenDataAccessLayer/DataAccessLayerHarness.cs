using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Repositories;
using SelvaFen.DataAccessLayer.Repositories.Interface;
using StandIns;

namespace ConferenceIntegration.Tests.SelvaFenDataAccessLayer;

/// <summary>
/// The data access layer as a host wires it: a TelmelorContext on in-memory SQLite (schema and seeds
/// from the model) and a MongoDBConfig pointing at the MongoDB stand-in, handed to new Repository.
/// </summary>
public sealed class DataAccessLayerHarness : IDisposable
{
    public const string Database = "applogs";
    public const string SettingsCollection = "settings";

    private readonly SqliteConnection _connection = new("Data Source=:memory:");

    public MongoStandIn Mongo { get; } = new(0);
    public TelmelorContext Context { get; }
    public IRepository Repository { get; }

    public DataAccessLayerHarness()
    {
        _connection.Open();
        Context = new TelmelorContext(new DbContextOptionsBuilder<TelmelorContext>().UseSqlite(_connection).Options);
        Context.Database.EnsureCreated();
        Mongo.Start();
        var config = new MongoDBConfig
        {
            SettingsCollection = new MongoDBCollectionConfig { ConnectionString = Mongo.ConnectionString, DatabaseName = Database, CollectionName = SettingsCollection }
        };
        Repository = new Repository(Context, config);
    }

    public void Dispose()
    {
        Context.Dispose();
        _connection.Dispose();
        Mongo.Dispose();
    }
}
