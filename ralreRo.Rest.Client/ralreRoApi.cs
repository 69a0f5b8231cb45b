/*
 * Talks to a remote service through form-encoded POSTs. Each public method gets a fresh HttpClient
 * from GetClient, posts a form holding the access code "kod" and usually the session id read from
 * _kid, then checks the HTTP status, a body starting with "error", or a body equal to "ok". The
 * session id is fetched lazily: until GetKid succeeds, each read of _kid calls getkid.asp
 * synchronously. SetBaseAddress and SetCode reset that state so the next read fetches again.
 * Successful exchanges are traced with the code masked by ReadMaskedQuery; failures are logged and
 * rethrown, except in CheckDisscus, which only logs them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;
using ralreRo.Rest.Client.Enums;
using ralreRo.Rest.Client.Exceptions;
using ralreRo.Rest.Client.Helpers;
using ralreRo.Rest.Client.Interface;
using ralreRo.Rest.Client.Models;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json;

namespace ralreRo.Rest.Client;

internal sealed class ralreRoApi : IeSesjaApi
{
    private readonly ILogger<ralreRoApi> _logger;
    /// <summary>
    /// Milliseconds, so each client waits 45 seconds unless a method overrides Timeout: GetMicList
    /// and GiveFirstUserInQueueVoice use one minute, and CheckDisscus uses three seconds.
    /// </summary>
    private const double ClientTimeout = 45000;
    /// <summary>
    /// Session id sent as "id". While _isParametrized is false, every read runs GetKid, a blocking
    /// POST to getkid.asp, and returns its number as text. Once the flag is set, the stored string
    /// comes back with no request. The setter only writes _internalKid and leaves the flag alone.
    /// </summary>
    private string _kid
    {
        get
        {
            return _isParametrized ? _internalKid : GetKid().ToString();
        }
        set
        {
            _internalKid = value;
        }
    }
    /// <summary>
    /// Address and code used by every request; SetBaseAddress and SetCode change this single
    /// instance in place.
    /// </summary>
    private readonly ralreRoSettings _settings = new();
    /// <summary>
    /// Raw getkid.asp body from the last success. It is not cleared when the flag is reset, so
    /// GetKid can still parse an older value.
    /// </summary>
    private string _internalKid = string.Empty;
    /// <summary>
    /// True only after getkid.asp answered with a body not starting with "error"; cleared by
    /// SetBaseAddress and SetCode.
    /// </summary>
    private bool _isParametrized = false;
    /// <summary>
    /// Settings start from ralreRoSettings defaults; no session id is fetched here, only on the
    /// first _kid read.
    /// </summary>
    public ralreRoApi(ILogger<ralreRoApi> logger)
    {
        _logger = logger;
    }
    /// <summary>
    /// Builds a new client on every call, and each caller disposes it with using. Nothing here is
    /// asynchronous: Task.FromResult only lets callers await it.
    /// </summary>
    private async Task<HttpClient> GetClient()
    {
        HttpClient client = new()
        {
            BaseAddress = _settings.ApiAddress.EndsWith("/") ? new Uri(_settings.ApiAddress) : new Uri(_settings.ApiAddress + "/"),
            Timeout = TimeSpan.FromMilliseconds(ClientTimeout)
        };
        // Tells any cache between client and service not to store, reuse or transform responses,
        // so every call reaches the service.
        client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue() { NoCache = true, MaxAge = TimeSpan.FromMilliseconds(0), NoStore = true, NoTransform = true };
        return await Task.FromResult(client);
    }

    /// <summary>
    /// Used only for trace lines. It turns the form body back into a query string and hides the
    /// value of any pair starting with "kod=", e.g. "id=7&amp;kod=abc" becomes "id=7&amp;kod=***".
    /// </summary>
    internal static async Task<string> ReadMaskedQuery(FormUrlEncodedContent content)
    {
        var query = await content.ReadAsStringAsync();
        return string.Join("&", query.Split('&').Select(p => p.StartsWith("kod=") ? "kod=***" : p));
    }

    public void SetBaseAddress(string address)
    {
        // Clearing the flag makes the next _kid read fetch a new session id from the new address.
        _isParametrized = false;
        _settings.ApiAddress = address;
    }

    public void SetCode(string code)
    {
        // Clearing the flag makes the next _kid read fetch an id with the new code. Trim drops
        // surrounding whitespace, and a null code throws NullReferenceException here.
        _isParametrized = false;
        _settings.Code = code.Trim();
    }

    /// <summary>
    /// Blocks on each async call with GetAwaiter().GetResult(), which lets the synchronous _kid
    /// getter use it. On success it stores the body as the session id and sets the flag. The
    /// returned number is always parsed from _internalKid, not from the response directly.
    /// </summary>
    public int GetKid()
    {
        try
        {
            using var httpclient = GetClient().GetAwaiter().GetResult();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("kod", _settings.Code)
                });
            using var response = httpclient.PostAsync("getkid.asp", formContent).GetAwaiter().GetResult();
            if (response.IsSuccessStatusCode)
            {
                var stringResponse = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                // The service reports failure with a body starting with "error" in any case while
                // still returning a success status, so the prefix is checked as in the other methods.
                if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
                {
                    // An error body clears the stored id, so the Convert below gets an empty
                    // string and throws FormatException, which is logged and rethrown.
                    _kid = string.Empty;
                }
                else
                {
                    // The flag and the text are stored before parsing. A non-numeric body
                    // therefore still leaves the flag set and that text cached for later _kid
                    // reads.
                    _isParametrized = true;
                    _kid = stringResponse;
                }
            }
            // Also reached on a non-success status, where nothing was stored. In that case an
            // earlier id is parsed, or an empty string on the first call throws FormatException.
            return Convert.ToInt32(_internalKid);
        }
        catch (Exception ex)
        {
            // Every method that returns a Task logs the failure and rethrows with throw; so the
            // original stack trace is kept for the caller.
            _logger.LogError(ex,"ralreRo GetKid error");
            throw;
        }
    }

    /// <summary>
    /// Fails with ralreRoRestException on a bad status or an "error" body. It throws a plain
    /// Exception when the JSON deserializes to null, as the body "null" does.
    /// </summary>
    public async Task<UsersConfiguration> GetMicList()
    {
        try
        {
            using var httpclient = await GetClient();
            // Reading _kid here may itself send the blocking getkid.asp request before
            // getmics.asp; a failure there surfaces through this method's catch.
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            httpclient.Timeout = TimeSpan.FromMinutes(1);  // get/mics.asp potrafi mocno zwlekac
            using var response = await httpclient.PostAsync("getmics.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                // The form and response go into the exception; the body is not read on this path.
                throw new ralreRoRestException("Request getmics.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                throw new ralreRoRestException("Request getmics.asp failed", formContent, response, stringResponse);
            }
            var parsedData = JsonConvert.DeserializeObject<UsersConfiguration>(stringResponse) ?? throw new Exception("Failed parsed response for getmics.asp. StringResponse: " + stringResponse);
            // The trace comes after parsing, so a body that fails to parse is not traced. Only the
            // null-result exception above carries the body text.
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return parsedData;
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GetMicList error {e}");
            throw;
        }
    }

    /// <summary>
    /// Needs no session id, since only the code is sent. The HTTP status is not checked: any body
    /// not starting with "error" is parsed as an int, and a non-numeric one throws FormatException.
    /// </summary>
    public async Task<int> GetRid()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            using var response = await httpclient.PostAsync("getrid.asp", formContent);
            var stringResponse = await response.Content.ReadAsStringAsync();
            if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                throw new ralreRoRestException("Request getrid.asp failed", formContent, response, stringResponse);
            }
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return Convert.ToInt32(stringResponse);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GetRid error {e}");
            throw;
        }
    }
    /// <summary>
    /// Sends "pid" as "0" and "typ" from the status. Returns true only for the body "ok" in any
    /// letter case. Any other successful body gives false rather than an exception.
    /// </summary>
    public async Task<bool> SetDisscus(int uid, DiscussionStatus status)
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                    new KeyValuePair<string, string>("uid", uid.ToString()),
                    new KeyValuePair<string, string>("pid", "0"),
                    new KeyValuePair<string, string>("typ", status.ToStringValue()),
                });
            // Times the POST plus the body read; the result appears only in the trace line.
            Stopwatch sw = new();
            sw.Start();
            using var response = await httpclient.PostAsync("discuss_new.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request discuss_new.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            sw.Stop();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse} ExecTime {sw.Elapsed.TotalMilliseconds}ms");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo SetDisscus error. uid: {uid}, typ: {status}, {e}");
            throw;
        }
    }

    /// <summary>
    /// Sends only the session id and code; the result follows the same "ok" rule as SetDisscus.
    /// </summary>
    public async Task<bool> ResetDisscusStatus()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            using var response = await httpclient.PostAsync("resetdiscussion.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request resetdiscussion.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo ResetDisscusStatus error {e}");
            throw;
        }
    }

    /// <summary>
    /// Sends the seat under "seat" and the status as "typ". True only for an "ok" body; a bad
    /// status throws ralreRoRestException.
    /// </summary>
    public async Task<bool> SetPresence(int uid, PresenceStatus status, int seat)
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("uid", uid.ToString()),
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                    new KeyValuePair<string, string>("seat", seat.ToString()),
                    new KeyValuePair<string, string>("typ", status.ToStringValue()),
                });
            Stopwatch sw = new();
            sw.Start();
            using var response = await httpclient.PostAsync("presence.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request presence.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            sw.Stop();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse} ExecTime {sw.Elapsed.TotalMilliseconds}ms");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo SetPresence error. . uid: {uid}, seat: {seat}, typ: {status}, {e}");
            throw;
        }
    }

    /// <summary>
    /// Parses the body as a JSON array of ints, e.g. "[3,7,7]" gives {3, 7}, with duplicates
    /// collapsed by the set. A "null" body gives an empty set. There is no "error" prefix check, so
    /// error text reaches the JSON parser, which throws.
    /// </summary>
    public async Task<HashSet<int>> GetPresence()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            using var response = await httpclient.PostAsync("getpresence_ralrero.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request getpresence_ralrero.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return JsonConvert.DeserializeObject<HashSet<int>>(stringResponse) ?? new HashSet<int>();
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GetPresence error, {e}");
            throw;
        }
    }
    /// <summary>
    /// Posts uid with the session id and code; true only for an "ok" body.
    /// </summary>
    public async Task<bool> SetMicOn(int uid)
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("uid", uid.ToString()),
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });

            using var response = await httpclient.PostAsync("micon.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request micon.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            // The exception object goes to the logger, though the message carries only the uid.
            _logger.LogError(e, $"ralreRo SetMicOn error. . uid: {uid}");
            throw;
        }
    }

    /// <summary>
    /// uid and voteid are passed on as given strings: voteid goes out as "gid" and the answer as
    /// "typ". The result follows the "ok" rule.
    /// </summary>
    public async Task<bool> SetVote(string uid, string voteid, VoteAnswer answer)
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                    new KeyValuePair<string, string>("uid", uid),
                    new KeyValuePair<string, string>("gid", voteid),
                    new KeyValuePair<string, string>("typ", answer.ToStringValue()),
                });
            Stopwatch sw = new();
            sw.Start();
            using var response = await httpclient.PostAsync("sendvote.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request sendvote.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            sw.Stop();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse} ExecTime {sw.Elapsed.TotalMilliseconds}ms");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo SetVote error. uid: {uid}, voteid: {voteid}, typ: {answer}, {e}");
            throw;
        }
    }

    /// <summary>
    /// The seat argument is sent under the key "micid", not "seat" as in SetPresence; true only for
    /// an "ok" body.
    /// </summary>
    public async Task<bool> SetMicList(int uid, int seat)
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                    new KeyValuePair<string, string>("uid", uid.ToString()),
                    new KeyValuePair<string, string>("micid", seat.ToString()),
                });
            using var response = await httpclient.PostAsync("setmic.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request setmic.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return stringResponse.Equals("ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo SetMicList error. uid: {uid}, seat: {seat}, {e}");
            throw;
        }
    }

    /// <summary>
    /// Being async void, the caller cannot await it or observe failures, so every exception,
    /// timeouts included, is caught and logged here. Nothing is returned and the body is discarded.
    /// </summary>
    public async void CheckDisscus()
    {
        try
        {
            using var httpclient = await GetClient();
            // Three-second limit, overriding the 45-second default from GetClient.
            httpclient.Timeout = TimeSpan.FromSeconds(3);
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("pid", "0"),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });

            // Unlike the other endpoints, the path has no ".asp" suffix. .Result blocks the thread
            // until the POST completes; only the body read is awaited.
            await httpclient.PostAsync("checkdiscussion", formContent).Result.Content.ReadAsStringAsync();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "ralreRo CheckDisscus error");
        }
    }

    /// <summary>
    /// Applies the same status, "error" prefix and null checks as GetMicList. It then returns the
    /// parsed items, copied by ToList into a list.
    /// </summary>
    public async Task<IEnumerable<DiscustionItem>> GetDisscus()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("pid", "0"),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });

            using var response = await httpclient.PostAsync("getdiscussion.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request getdiscussion.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                throw new ralreRoRestException("Request getdiscussion.asp failed", formContent, response, stringResponse);
            }
            var deserialized = JsonConvert.DeserializeObject<DiscussiontList>(stringResponse) ?? throw new Exception("Failed parsed response for getdiscussion.asp. StringResponse: " + stringResponse);

            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return deserialized.DiscustionItems.ToList();
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GetDisscus error, {e}");
            throw;
        }
    }


    /// <summary>
    /// Failures here throw a plain Exception rather than ralreRoRestException, so callers catching
    /// only the latter will not see them.
    /// </summary>
    public async Task<CameraDatas> GetCamsList()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            using var response = await httpclient.PostAsync("getcams.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                // The status goes only into the message text; the form and response are not
                // attached as they are with ralreRoRestException.
                throw new Exception($"Request {"getcams.asp"} failed with status: {response.StatusCode}");
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Request getcams.asp failed. Response: " + stringResponse);
            }
            // Unlike GetMicList, the trace is written before parsing, so the raw body is logged
            // even when deserialization then fails.
            _logger.LogTrace($"Uri: [{response.RequestMessage?.Method.Method}]{response.RequestMessage?.RequestUri}?{await ReadMaskedQuery(formContent)} Return {response.StatusCode} {stringResponse}");
            return JsonConvert.DeserializeObject<CameraDatas>(stringResponse) ?? throw new Exception("Failed parsed response for getcams.asp. StringResponse: " + stringResponse);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GetCamsList error {e}");
            throw;
        }
    }

    /// <summary>
    /// Returns the integer the enablefirstinqueue.asp body holds, after the status and "error"
    /// prefix checks. A non-numeric body throws FormatException, and success writes no trace line.
    /// </summary>
    public async Task<int> GiveFirstUserInQueueVoice()
    {
        try
        {
            using var httpclient = await GetClient();
            FormUrlEncodedContent formContent = new(new[]
                {
                    new KeyValuePair<string, string>("id", _kid),
                    new KeyValuePair<string, string>("kod", _settings.Code),
                });
            // One-minute limit, replacing the 45-second default, as GetMicList does.
            httpclient.Timeout = TimeSpan.FromMinutes(1);
            using var response = await httpclient.PostAsync("enablefirstinqueue.asp", formContent);
            if (!response.IsSuccessStatusCode)
            {
                throw new ralreRoRestException("Request enablefirstinqueue.asp failed", formContent, response);
            }
            var stringResponse = await response.Content.ReadAsStringAsync();
            if (stringResponse.StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                throw new ralreRoRestException("Request enablefirstinqueue.asp failed", formContent, response, stringResponse);
            }
            return Convert.ToInt32(stringResponse);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"ralreRo GiveFirstUserInQueueVoice error {e}");
            throw;
        }
    }
}
