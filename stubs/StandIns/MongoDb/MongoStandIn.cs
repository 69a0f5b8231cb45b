// Stands in for a MongoDB server, as the MongoDB .NET driver (3.x) talks to it for the 003 data access
// layer: the wire protocol (OP_QUERY handshake answered with OP_REPLY, OP_MSG for everything else) and
// the commands hello/isMaster, buildInfo, ping, endSessions, listCollections, createIndexes, insert,
// find (equality and comparison filters, $and/$or, sort, skip, limit) and findAndModify ($set).
// Documents are kept in memory per database and collection; every cursor comes back whole (id 0).
using System.Net;
using System.Net.Sockets;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace StandIns;

public sealed class MongoStandIn : IStandIn
{
    private const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;

    private readonly int _requestedPort;
    private readonly CancellationTokenSource _stop = new();
    private readonly List<TcpClient> _clients = new();
    private readonly List<string> _received = new();
    // database -> collection -> documents (in insertion order) and index specs.
    private readonly Dictionary<string, Dictionary<string, Collection>> _databases = new();
    private TcpListener? _listener;
    private int _requestId, _connectionId;

    private sealed class Collection
    {
        public readonly List<BsonDocument> Documents = new();
        public readonly List<BsonDocument> Indexes = new();
    }

    public MongoStandIn(int port = 27017) => _requestedPort = port;

    public int Port { get; private set; }

    public string ConnectionString => $"mongodb://127.0.0.1:{Port}/?directConnection=true";

    /// <summary>Every command received so far, as "database.command collection", in arrival order.</summary>
    public IReadOnlyList<string> Received
    {
        get { lock (_received) return _received.ToList(); }
    }

    /// <summary>The documents now stored in a collection.</summary>
    public IReadOnlyList<BsonDocument> Documents(string database, string collection)
    {
        lock (_databases) return Find(database, collection)?.Documents.Select(d => d.DeepClone().AsBsonDocument).ToList() ?? new List<BsonDocument>();
    }

    /// <summary>The index specifications created on a collection.</summary>
    public IReadOnlyList<BsonDocument> Indexes(string database, string collection)
    {
        lock (_databases) return Find(database, collection)?.Indexes.ToList() ?? new List<BsonDocument>();
    }

    public void Start()
    {
        _listener = new TcpListener(IPAddress.Loopback, _requestedPort);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = Task.Run(AcceptLoop);
    }

    public void Dispose()
    {
        _stop.Cancel();
        _listener?.Stop();
        lock (_clients)
        {
            foreach (var client in _clients) client.Dispose();
        }
    }

    private async Task AcceptLoop()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener!.AcceptTcpClientAsync(_stop.Token); }
            catch { return; }
            lock (_clients) _clients.Add(client);
            _ = Task.Run(() => Serve(client));
        }
    }

    private async Task Serve(TcpClient client)
    {
        var connectionId = Interlocked.Increment(ref _connectionId);
        try
        {
            using var stream = client.GetStream();
            var header = new byte[16];
            while (!_stop.IsCancellationRequested)
            {
                await stream.ReadExactlyAsync(header, _stop.Token);
                var length = BitConverter.ToInt32(header, 0);
                var requestId = BitConverter.ToInt32(header, 4);
                var opCode = BitConverter.ToInt32(header, 12);
                var body = new byte[length - 16];
                await stream.ReadExactlyAsync(body, _stop.Token);

                byte[]? reply = opCode switch
                {
                    OpQuery => ReplyToQuery(body, requestId, connectionId),
                    OpMsg => ReplyToMsg(body, requestId, connectionId),
                    _ => null
                };
                if (reply != null) await stream.WriteAsync(reply, _stop.Token);
            }
        }
        catch
        {
            // The driver closed the connection, or the stand-in stops.
        }
        finally
        {
            lock (_clients) _clients.Remove(client);
            client.Dispose();
        }
    }

    // OP_QUERY: flags, "db.$cmd", skip, return, command document. Used by the driver's handshake.
    private byte[] ReplyToQuery(byte[] body, int requestId, int connectionId)
    {
        var position = 4;
        var end = Array.IndexOf(body, (byte)0, position);
        var collection = System.Text.Encoding.UTF8.GetString(body, position, end - position);
        position = end + 1 + 8;
        var command = ReadDocument(body, ref position);
        if (command.ElementCount > 0 && command.GetElement(0).Name == "$query") command = command[0].AsBsonDocument;
        var database = collection.Split('.')[0];
        var result = Execute(database, command, connectionId).ToBson();

        var reply = new MemoryStream();
        var writer = new BinaryWriter(reply);
        writer.Write(16 + 20 + result.Length);
        writer.Write(Interlocked.Increment(ref _requestId));
        writer.Write(requestId);
        writer.Write(OpReply);
        writer.Write(0);        // response flags
        writer.Write(0L);       // cursor id
        writer.Write(0);        // starting from
        writer.Write(1);        // number returned
        writer.Write(result);
        return reply.ToArray();
    }

    // OP_MSG: flag bits, then sections: kind 0 = the command body, kind 1 = a document sequence
    // (e.g. the documents of an insert) that belongs in the body under its identifier.
    private byte[]? ReplyToMsg(byte[] body, int requestId, int connectionId)
    {
        var flags = BitConverter.ToUInt32(body, 0);
        var end = body.Length - ((flags & 1) != 0 ? 4 : 0);
        var position = 4;
        BsonDocument? command = null;
        var sequences = new List<(string Name, BsonArray Documents)>();
        while (position < end)
        {
            var kind = body[position++];
            if (kind == 0)
            {
                command = ReadDocument(body, ref position);
                continue;
            }
            var sectionEnd = position + BitConverter.ToInt32(body, position);
            var nameEnd = Array.IndexOf(body, (byte)0, position + 4);
            var name = System.Text.Encoding.UTF8.GetString(body, position + 4, nameEnd - position - 4);
            position = nameEnd + 1;
            var documents = new BsonArray();
            while (position < sectionEnd) documents.Add(ReadDocument(body, ref position));
            sequences.Add((name, documents));
        }
        if (command == null) return null;
        foreach (var (name, documents) in sequences) command[name] = documents;

        var result = Execute(command.GetValue("$db", "admin").AsString, command, connectionId).ToBson();
        if ((flags & 2) != 0) return null;  // moreToCome: the driver expects no reply

        var reply = new MemoryStream();
        var writer = new BinaryWriter(reply);
        writer.Write(16 + 5 + result.Length);
        writer.Write(Interlocked.Increment(ref _requestId));
        writer.Write(requestId);
        writer.Write(OpMsg);
        writer.Write(0u);       // flag bits
        writer.Write((byte)0);  // section kind 0
        writer.Write(result);
        return reply.ToArray();
    }

    private static BsonDocument ReadDocument(byte[] buffer, ref int position)
    {
        var length = BitConverter.ToInt32(buffer, position);
        var document = BsonSerializer.Deserialize<BsonDocument>(new MemoryStream(buffer, position, length));
        position += length;
        return document;
    }

    private BsonDocument Execute(string database, BsonDocument command, int connectionId)
    {
        var name = command.GetElement(0).Name;
        var target = command[0].IsString ? command[0].AsString : "";
        lock (_received) _received.Add($"{database}.{name} {target}".TrimEnd());

        lock (_databases)
        {
            try
            {
                return Run(database, name, target, command, connectionId);
            }
            catch (Exception e)
            {
                return Error(2, "BadValue", e.Message);
            }
        }
    }

    private BsonDocument Run(string database, string name, string target, BsonDocument command, int connectionId)
    {
        switch (name.ToLowerInvariant())
        {
            case "hello":
            case "ismaster":
                return new BsonDocument
                {
                    { "helloOk", true },
                    { "ismaster", true },
                    { "isWritablePrimary", true },
                    { "maxBsonObjectSize", 16 * 1024 * 1024 },
                    { "maxMessageSizeBytes", 48000000 },
                    { "maxWriteBatchSize", 100000 },
                    { "localTime", DateTime.UtcNow },
                    { "logicalSessionTimeoutMinutes", 30 },
                    { "connectionId", connectionId },
                    { "minWireVersion", 0 },
                    { "maxWireVersion", 21 },
                    { "readOnly", false },
                    { "ok", 1.0 }
                };
            case "buildinfo":
                return new BsonDocument { { "version", "7.0.0" }, { "versionArray", new BsonArray { 7, 0, 0, 0 } }, { "ok", 1.0 } };
            case "ping":
            case "endsessions":
                return Ok();
            case "listcollections":
                return ListCollections(database, command);
            case "createindexes":
                return CreateIndexes(database, target, command);
            case "insert":
                return Insert(database, target, command);
            case "find":
                return FindCommand(database, target, command);
            case "findandmodify":
                return FindAndModify(database, target, command);
            default:
                return Error(59, "CommandNotFound", $"no such command: '{name}'");
        }
    }

    private static BsonDocument Ok() => new() { { "ok", 1.0 } };

    private static BsonDocument Error(int code, string codeName, string message) =>
        new() { { "ok", 0.0 }, { "errmsg", message }, { "code", code }, { "codeName", codeName } };

    private static BsonDocument Cursor(string ns, IEnumerable<BsonDocument> documents) => new()
    {
        { "cursor", new BsonDocument { { "firstBatch", new BsonArray(documents) }, { "id", 0L }, { "ns", ns } } },
        { "ok", 1.0 }
    };

    private Collection? Find(string database, string collection) =>
        _databases.TryGetValue(database, out var collections) && collections.TryGetValue(collection, out var found) ? found : null;

    private Collection GetOrCreate(string database, string collection)
    {
        if (!_databases.TryGetValue(database, out var collections)) _databases[database] = collections = new();
        if (!collections.TryGetValue(collection, out var found)) collections[collection] = found = new();
        return found;
    }

    private BsonDocument ListCollections(string database, BsonDocument command)
    {
        var filter = command.GetValue("filter", new BsonDocument()).AsBsonDocument;
        var nameOnly = command.GetValue("nameOnly", false).ToBoolean();
        var infos = (_databases.TryGetValue(database, out var collections) ? collections.Keys : Enumerable.Empty<string>())
            .Select(name => nameOnly
                ? new BsonDocument { { "name", name }, { "type", "collection" } }
                : new BsonDocument { { "name", name }, { "type", "collection" }, { "options", new BsonDocument() }, { "info", new BsonDocument("readOnly", false) } })
            .Where(info => Matches(info, filter));
        return Cursor($"{database}.$cmd.listCollections", infos);
    }

    private BsonDocument CreateIndexes(string database, string collection, BsonDocument command)
    {
        var created = Find(database, collection) == null;
        var target = GetOrCreate(database, collection);
        var before = target.Indexes.Count + 1;  // + the _id index
        foreach (var index in command["indexes"].AsBsonArray.Select(x => x.AsBsonDocument))
        {
            if (!target.Indexes.Any(x => x["name"] == index["name"])) target.Indexes.Add(index);
        }
        return new BsonDocument
        {
            { "createdCollectionAutomatically", created },
            { "numIndexesBefore", before },
            { "numIndexesAfter", target.Indexes.Count + 1 },
            { "ok", 1.0 }
        };
    }

    private BsonDocument Insert(string database, string collection, BsonDocument command)
    {
        var target = GetOrCreate(database, collection);
        var ordered = command.GetValue("ordered", true).ToBoolean();
        var inserted = 0;
        var errors = new BsonArray();
        var documents = command["documents"].AsBsonArray;
        for (var i = 0; i < documents.Count; i++)
        {
            var document = documents[i].AsBsonDocument;
            if (!document.Contains("_id")) document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            if (target.Documents.Any(x => Same(x["_id"], document["_id"])))
            {
                errors.Add(new BsonDocument { { "index", i }, { "code", 11000 }, { "errmsg", $"E11000 duplicate key error collection: {database}.{collection} index: _id_ dup key: {{ _id: {document["_id"]} }}" } });
                if (ordered) break;
                continue;
            }
            target.Documents.Add(document);
            inserted++;
        }
        var result = new BsonDocument { { "n", inserted }, { "ok", 1.0 } };
        if (errors.Count > 0) result["writeErrors"] = errors;
        return result;
    }

    private BsonDocument FindCommand(string database, string collection, BsonDocument command)
    {
        IEnumerable<BsonDocument> found = Select(Find(database, collection), command.GetValue("filter", new BsonDocument()).AsBsonDocument,
            command.GetValue("sort", new BsonDocument()).AsBsonDocument);
        if (command.Contains("skip")) found = found.Skip(command["skip"].ToInt32());
        var limit = Math.Abs(command.GetValue("limit", 0).ToInt32());
        if (limit > 0) found = found.Take(limit);
        return Cursor($"{database}.{collection}", found.Select(d => d.DeepClone().AsBsonDocument).ToList());
    }

    private BsonDocument FindAndModify(string database, string collection, BsonDocument command)
    {
        if (command.GetValue("remove", false).ToBoolean() || command.GetValue("upsert", false).ToBoolean())
            return Error(2, "BadValue", "remove and upsert are not supported by this stand-in");
        var document = Select(Find(database, collection), command.GetValue("query", new BsonDocument()).AsBsonDocument,
            command.GetValue("sort", new BsonDocument()).AsBsonDocument).FirstOrDefault();
        var before = document?.DeepClone();
        if (document != null && command.Contains("update"))
        {
            var update = command["update"].AsBsonDocument;
            foreach (var element in update)
            {
                if (element.Name != "$set") return Error(2, "BadValue", $"update operator {element.Name} is not supported by this stand-in");
                foreach (var field in element.Value.AsBsonDocument) document[field.Name] = field.Value;
            }
        }
        var value = command.GetValue("new", false).ToBoolean() ? document?.DeepClone() : before;
        return new BsonDocument
        {
            { "lastErrorObject", new BsonDocument { { "n", document == null ? 0 : 1 }, { "updatedExisting", document != null } } },
            { "value", value ?? BsonNull.Value },
            { "ok", 1.0 }
        };
    }

    private static IEnumerable<BsonDocument> Select(Collection? collection, BsonDocument filter, BsonDocument sort)
    {
        var found = (collection?.Documents ?? new List<BsonDocument>()).Where(d => Matches(d, filter)).ToList();
        if (sort.ElementCount > 0)
        {
            found.Sort((a, b) =>
            {
                foreach (var key in sort)
                {
                    var order = (Field(a, key.Name) ?? BsonNull.Value).CompareTo(Field(b, key.Name) ?? BsonNull.Value);
                    if (order != 0) return key.Value.ToInt32() < 0 ? -order : order;
                }
                return 0;
            });
        }
        return found;
    }

    private static BsonValue? Field(BsonDocument document, string path)
    {
        BsonValue? value = document;
        foreach (var part in path.Split('.'))
        {
            if (value is not BsonDocument nested || !nested.TryGetValue(part, out value)) return null;
        }
        return value;
    }

    private static bool Same(BsonValue? a, BsonValue b) => (a ?? BsonNull.Value).CompareTo(b) == 0;

    private static bool Matches(BsonDocument document, BsonDocument filter)
    {
        foreach (var element in filter)
        {
            var ok = element.Name switch
            {
                "$and" => element.Value.AsBsonArray.All(x => Matches(document, x.AsBsonDocument)),
                "$or" => element.Value.AsBsonArray.Any(x => Matches(document, x.AsBsonDocument)),
                _ => Condition(Field(document, element.Name), element.Value)
            };
            if (!ok) return false;
        }
        return true;
    }

    private static bool Condition(BsonValue? value, BsonValue condition)
    {
        if (condition is not BsonDocument operators || operators.ElementCount == 0 || !operators.GetElement(0).Name.StartsWith('$'))
            return Same(value, condition);
        var current = value ?? BsonNull.Value;
        return operators.All(o => o.Name switch
        {
            "$eq" => Same(value, o.Value),
            "$ne" => !Same(value, o.Value),
            "$gt" => current.CompareTo(o.Value) > 0,
            "$gte" => current.CompareTo(o.Value) >= 0,
            "$lt" => current.CompareTo(o.Value) < 0,
            "$lte" => current.CompareTo(o.Value) <= 0,
            "$in" => o.Value.AsBsonArray.Any(x => Same(value, x)),
            "$exists" => (value != null) == o.Value.ToBoolean(),
            _ => throw new NotSupportedException($"filter operator {o.Name} is not supported by this stand-in")
        });
    }
}
