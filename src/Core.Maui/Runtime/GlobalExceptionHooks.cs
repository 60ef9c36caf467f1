using Serilog;

namespace Core.Maui.Runtime;

/// <summary>
/// Runtime hooks for unexpected .NET exceptions in Core.Maui host composition.
/// Centralizes logging and provides optional UI-safety callback for host-level presentation logic.
/// </summary>
public static class GlobalExceptionHooks
{
    private static bool _registered;

    /// <summary>
    /// Registers global exception hooks once per process.
    /// Safe to call multiple times; subsequent calls no-op.
    /// </summary>
    /// <param name="onException">
    /// Optional callback fired with (exception, source) after host-side logging.
    /// Intended for safety UX bridges (e.g. modal presentation or telemetry sinks).
    /// </param>
    public static void EnsureRegistered(Action<Exception, string>? onException = null)
    {
        if (_registered)
        {
            return;
        }

        _registered = true;

        AppDomain.CurrentDomain.UnhandledException += (_, args) =>
        {
            if (args.ExceptionObject is Exception ex)
            {
                Log.Logger.Fatal(ex, "Unhandled AppDomain exception");
                onException?.Invoke(ex, "AppDomain.UnhandledException");
            }
            else
            {
                Log.Logger.Fatal("Unhandled AppDomain non-exception object: {ExceptionObject}", args.ExceptionObject);
            }
        };

        TaskScheduler.UnobservedTaskException += (_, args) =>
        {
            // Prevents process-crashing on unobserved task exceptions while preserving visibility.
            Log.Logger.Error(args.Exception, "Unobserved task exception");
            onException?.Invoke(args.Exception, "TaskScheduler.UnobservedTaskException");
            args.SetObserved();
        };
    }
}
