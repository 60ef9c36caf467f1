/*
 * Declares asynchronous diagnostics reporting with a level and message template, plus optional
 * arguments, context, exception, user id and cancellation.
 */
namespace Core.Maui.Runtime;

public interface IMauiDiagnosticsReporter
{
    Task ReportAsync(
        string level,
        string messageTemplate,
        object?[]? args = null,
        string? context = null,
        Exception? exception = null,
        string? userUid = null,
        CancellationToken cancellationToken = default);
}
