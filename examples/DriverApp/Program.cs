using CommunityToolkit.Mvvm.Input;
using MauiDevice;

namespace DriverApp;

/// <summary>
/// Runs the Driver app on the device stand-in: <c>EMAIL PASSWORD</c> signs in, <c>forgot</c> goes to
/// the forgot-password page and back. Prints where the Shell is after each step.
/// </summary>
public static class Program
{
    public static async Task Main(string[] args)
    {
        SimulatedDevice.Install();
        var app = MauiProgram.CreateMauiApp();
        await OnUiThread(async () =>
        {
            Start(app);
            Console.WriteLine(Location);
            if (args is ["forgot"])
            {
                await Press("Forgot Password?");
                Console.WriteLine(Location);
                await Press("Back to Login");
                Console.WriteLine(Location);
                return;
            }

            await SignIn(args[0], args[1]);
            Console.WriteLine(Location);
            if (ErrorLabel is { } error)
            {
                Console.WriteLine(error);
            }
        });
    }

    /// <summary>
    /// The page on screen. A Shell content's page is made when it is first shown, as the platform's
    /// renderer does.
    /// </summary>
    public static Page Page => Shell.Current.CurrentPage
        ?? ((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();

    public static string Location => Shell.Current.CurrentState.Location.OriginalString;

    /// <summary>The text of the login page's error label, or null when it is not shown.</summary>
    public static string? ErrorLabel => Page.GetVisualTreeDescendants().OfType<Label>()
        .FirstOrDefault(label => label.TextColor == Colors.Red && label.IsVisible)?.Text;

    public static Task OnUiThread(Func<Task> work) => Dispatcher.GetForCurrentThread()!.DispatchAsync(work);

    /// <summary>Opens the app's window and shows it on the screen, as the platform does at launch.</summary>
    public static void Start(MauiApp app) =>
        SimulatedScreen.Show((Window)app.Services.GetRequiredService<IApplication>().CreateWindow(null));

    public static async Task SignIn(string email, string password)
    {
        var entries = Page.GetVisualTreeDescendants().OfType<Entry>().ToList();
        entries[0].Text = email;
        entries[1].Text = password;
        await Press("Sign In");
    }

    /// <summary>Presses the current page's button with this text and waits for its command.</summary>
    public static async Task Press(string text)
    {
        var button = Page.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text);
        button.SendClicked();
        await ((IAsyncRelayCommand)button.Command).ExecutionTask!;
    }
}
