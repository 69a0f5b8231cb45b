/*
 * Collects every log call into a thread-safe queue with its level, formatted message and
 * exception. It does so by serving as both the logger provider and the only logger it hands out.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace ConferenceIntegration.Tests.TelmelorCameraLibraryOnvif
{
    // Keeps every log entry written through the container's logging, with its exception.
    public sealed class LogCapture : ILoggerProvider, ILogger
    {
        public ConcurrentQueue<(LogLevel Level, string Message, Exception? Exception)> Entries { get; } = new();

        /// <summary>
        /// Every category gets this same instance, so all entries land in one queue.
        /// </summary>
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        /// <summary>
        /// The formatter runs at once, so the stored message is already rendered text.
        /// </summary>
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
            Entries.Enqueue((logLevel, formatter(state, exception), exception));
        public void Dispose() { }
    }
}
