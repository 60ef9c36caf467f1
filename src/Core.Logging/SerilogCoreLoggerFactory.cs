using Serilog;

namespace Core.Logging;

/// <summary>
/// Creates loggers that write to Serilog's <see cref="Log.Logger"/> with the category as source context.
/// </summary>
public sealed class SerilogCoreLoggerFactory : ICoreLoggerFactory
{
    public ICoreLogger CreateLogger<T>() => new SerilogCoreLogger(typeof(T));

    private sealed class SerilogCoreLogger(Type category) : ICoreLogger
    {
        // Log.Logger is read on each call, so a logger configured after creation is still used.
        public void Error(string message, Exception exception) =>
            Log.Logger.ForContext(category).Error(exception, message);
    }
}
