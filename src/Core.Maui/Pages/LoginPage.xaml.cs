using Core.Maui.ViewModels;

namespace Core.Maui.Pages;

public partial class LoginPage : ContentPage
{
    public LoginPage(LoginPageViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in this page's XAML resolve against the supplied view model.
        BindingContext = viewModel;
    }
}
