/*
 * A factory makes per-type loggers that record an error message together with its exception.
 */
namespace Core.Logging;

public interface ICoreLogger
{
    void Error(string message, Exception exception);
}

public interface ICoreLoggerFactory
{
    ICoreLogger CreateLogger<T>();
}
