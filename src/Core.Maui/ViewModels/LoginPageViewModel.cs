using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Core.Api.Clients;
using Core.Contracts;
using Core.Maui.Services;

namespace Core.Maui.ViewModels
{
    #nullable disable warnings
    public partial class LoginPageViewModel : ObservableObject
    {
        private readonly AuthApiClient _authApi;
        private readonly IApiKeyLoginAppConfig _config;
        private readonly IAuthStateService _authState;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasErrorMessage))]
        private string errorMessage;

        public bool HasErrorMessage => !string.IsNullOrEmpty(ErrorMessage);
        public string AppDisplayName => _config.AppDisplayName;

        /// <summary>
        /// Creates a new ViewModel bound to the Core login flow.
        /// </summary>
        /// <param name="authApi">The shared Core authentication API client.</param>
        /// <param name="config">
        /// The app's login configuration. Inject the interface that matches the app, e.g.
        /// <see cref="IDriverAppConfig"/> for the Driver app or another <see cref="IApiKeyLoginAppConfig"/>
        /// implementation for another app.
        /// </param>
        /// <param name="authState">Tracks whether the user is logged in.</param>
        public LoginPageViewModel(AuthApiClient authApi, IApiKeyLoginAppConfig config, IAuthStateService authState)
        {
            _authApi = authApi;
            _config = config;
            _authState = authState;
        }

        [ObservableProperty]
        private string email = string.Empty;

        [ObservableProperty]
        private string password = string.Empty;

        [RelayCommand]
        private async Task LoginAsync()
        {
            // Clears the previous error first, so HasErrorMessage turns false while a new attempt
            // runs.
            ErrorMessage = null;

            try
            {
                var request = new LoginRequest(Email, Password);
                // Uses the API Key authorization header required by the per-app API key middleware.
                var response = await _authApi.LoginAsync(request, apiKey: _config.ApiKey);

                // A null response is treated as rejected credentials.
                if (response is null)
                {
                    ErrorMessage = "Invalid email or password";
                    return;
                }

                // The type check runs only when the config names a user type. The comparison is
                // ordinal and case-sensitive, so "Driver" does not match "driver".
                if (_config.RequiredUserType is { Length: > 0 } requiredUserType
                    && response.User.UserType != requiredUserType)
                {
                    ErrorMessage = $"This app is for {requiredUserType} users only. Your account type is {response.User.UserType}.";
                    return;
                }

                // Enables the TabBar and navigates to the first tab.
                _authState.SetLoggedIn(true);
                await Shell.Current.GoToAsync("//DashboardPage");
            }
            catch
            {
                // Any exception lands here with one generic message, including a response whose
                // User is null. Exception details are not kept.
                ErrorMessage = "An error occurred during login. Please try again.";
            }
        }

        [RelayCommand]
        private async Task ForgotPasswordAsync()
        {
            // A relative route, so the page is pushed onto the current stack.
            await Shell.Current.GoToAsync("forgot-password");
        }
    }
}
