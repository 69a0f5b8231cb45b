/*
 * Reads release information from the integration routes and streams a release archive from a URL
 * to disk while reporting progress. DownloadIntegration asks for a client with a one-day timeout
 * and reads headers first, so the body is streamed rather than buffered. It then copies the body
 * in 8192-byte chunks into a new zip file with a random Guid name inside the given folder.
 * Progress is raised through Events every hundredth chunk and once at end of stream, followed by a
 * completion event that carries the file path.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.Client.Components.Integration.Events;
using SelvaFen.Client.Components.Integration.Events.Args;
using SelvaFen.Client.Components.Integration.Interface;
using SelvaFen.Client.Components.Integration.Models;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;

namespace SelvaFen.Client.Components.Integration
{
    internal class IntegrationComponent : IIntegrationComponent
    {
        readonly IClientComponent Client;
        readonly IntegrationEndpoints Endpoints;
        

        #region Events
        IntegrationComponentEvents _events = new IntegrationComponentEvents();
        /// <summary>
        /// Assigning null swaps in a fresh events object with no subscribers, so Events is never
        /// null when the download raises progress.
        /// </summary>
        public IntegrationComponentEvents Events { get => _events; set { if (value == null) _events = new IntegrationComponentEvents(); else _events = value; } }
        #endregion

        public IntegrationComponent(IClientComponent client)
        {
            this.Client = client;
            this.Endpoints = new IntegrationEndpoints();
        }

        public async Task DownloadIntegration(string url, string path)
        {
            // One day in seconds.
            var client = Client.GetClient(Convert.ToInt32(TimeSpan.FromDays(1).TotalSeconds));
            
            // ResponseHeadersRead returns as soon as the headers arrive; the using block disposes
            // the response only after the file has been written.
            using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
            {
                await DownloadFileFromHttpResponseMessage(response, path);
            }
        }

        private async Task DownloadFileFromHttpResponseMessage(HttpResponseMessage response, string path)
        {
            // Throws HttpRequestException on a non-success status before any file is created, so a
            // failed request leaves nothing on disk.
            response.EnsureSuccessStatusCode();

            // ContentLength is null when the server sends no length; progress then reports 0
            // percent throughout.
            var totalBytes = response.Content.Headers.ContentLength;

            using var contentStream = await response.Content.ReadAsStreamAsync();
            await ProcessContentStream(totalBytes, contentStream, path);
        }

        private async Task ProcessContentStream(long? totalDownloadSize, Stream contentStream, string path)
        {
            var totalBytesRead = 0L;
            var readCount = 0L;
            // Buffer and file stream both use 8192 bytes; with one report per 100 chunks, a
            // progress event fires about every 819200 bytes when each read fills the buffer.
            var buffer = new byte[8192];
            var isMoreToRead = true;

            var FilePath = path;
            // A separator is added only when missing, e.g. with '/' as separator, "/tmp/dl" and
            // "/tmp/dl/" both give "/tmp/dl/Itegration_<guid>.zip".
            if (!path.EndsWith(Path.DirectorySeparatorChar)) FilePath += Path.DirectorySeparatorChar.ToString();
            FilePath += "Itegration_" + Guid.NewGuid().ToString() + ".zip";

            // FileMode.Create overwrites an existing file, FileShare.None keeps others from
            // opening it until the using block closes it, and the true flag requests asynchronous
            // I/O.
            using (var fileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
            {
                do
                {
                    var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length);
                    // A zero-byte read marks end of stream: the final progress report is emitted,
                    // with percent 100 when the length matched, and continue jumps to the while
                    // check, which now ends the loop.
                    if (bytesRead == 0)
                    {
                        isMoreToRead = false;
                        TriggerProgressChanged(totalDownloadSize, totalBytesRead);
                        continue;
                    }

                    await fileStream.WriteAsync(buffer, 0, bytesRead);

                    totalBytesRead += bytesRead;
                    readCount += 1;

                    // readCount counts only non-empty chunks, so chunks 100, 200 and so on trigger
                    // a report. For example, a 1000000-byte body read in full 8192-byte chunks
                    // makes 123 chunks, giving one mid-way report plus the final one.
                    if (readCount % 100 == 0)
                        TriggerProgressChanged(totalDownloadSize, totalBytesRead);
                }
                while (isMoreToRead);
            }

            // Raised after the using block, so the file is already closed when subscribers receive
            // its path.
            Events.HandlerDownloadCompleted(this, new DownloadCompletedArgs(FilePath));
        }

        private void TriggerProgressChanged(long? totalDownloadSize, long totalBytesRead)
        {
            double percent = 0;
            // e.g. 409600 of 1000000 bytes gives 40.96.
            if (totalDownloadSize.HasValue)
                percent = Math.Round(((double)totalBytesRead / (double)totalDownloadSize.Value) * 100, 2);
            
            // Convert.ToUInt64 turns a missing length into 0.
            Events.HandlerDownloadProgress(this, new DownloadProgressArgs(
                Convert.ToUInt64(totalDownloadSize), Convert.ToUInt64(totalBytesRead), percent));
        }

        /// <summary>
        /// Each release lookup follows the same pattern: fetch with the default 10-second client,
        /// return null on a non-success status, otherwise deserialize the JSON body into the
        /// response type.
        /// </summary>
        public async Task<IntegrationReleaseSimpleAllItemsResponse> GetAllReleases()
        {
            var client = Client.GetClient();
            var response = await client.GetAsync(Endpoints.GetAllReleases());
            if (!response.IsSuccessStatusCode) return null;

            return await response.Content.ReadFromJsonAsync<IntegrationReleaseSimpleAllItemsResponse>();
        }

        public async Task<IntegrationReleaseSimpleAllItemsWithChangesResponse> GetAllReleasesWithChanges()
        {
            var client = Client.GetClient();
            var response = await client.GetAsync(Endpoints.GetAllReleasesWithChanges());
            if (!response.IsSuccessStatusCode) return null;
            
            return await response.Content.ReadFromJsonAsync<IntegrationReleaseSimpleAllItemsWithChangesResponse>();
        }

        public async Task<IntegrationReleaseSimpleItemResponse> GetNewestRelease()
        {
            var client = Client.GetClient();
            var response = await client.GetAsync(Endpoints.GetNewestRelease());
            if (!response.IsSuccessStatusCode) return null;
            
            return await response.Content.ReadFromJsonAsync<IntegrationReleaseSimpleItemResponse>();
        }

        public async Task<IntegrationReleaseSimpleItemResponse> GetReleaseById(int id)
        {
            var client = Client.GetClient();
            var response = await client.GetAsync(Endpoints.GetReleaseById(id));
            if (!response.IsSuccessStatusCode) return null;
            
            return await response.Content.ReadFromJsonAsync<IntegrationReleaseSimpleItemResponse>();
        }
    }
}
