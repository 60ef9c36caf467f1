/*
 * Gives the page a source-generated BackToLoginCommand, which navigates Shell to the absolute
 * LoginPage route and resets the navigation stack.
 */
#nullable disable warnings
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Core.Maui.ViewModels
{
    public partial class ForgotPasswordPageViewModel : ObservableObject
    {
        [RelayCommand]
        private async Task BackToLoginAsync()
        {
            await Shell.Current.GoToAsync("//LoginPage");
        }
    }
}
