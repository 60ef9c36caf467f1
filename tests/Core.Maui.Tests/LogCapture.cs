using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace Core.Maui.Tests;

/// <summary>Serilog's Log.Logger writing into a list, for tests that read what was logged.</summary>
public sealed class LogCapture : ILogEventSink
{
    public List<LogEvent> Events { get; } = [];

    public static LogCapture Install()
    {
        var capture = new LogCapture();
        Log.Logger = new LoggerConfiguration().WriteTo.Sink(capture).CreateLogger();
        return capture;
    }

    public void Emit(LogEvent logEvent)
    {
        lock (Events)
        {
            Events.Add(logEvent);
        }
    }
}
