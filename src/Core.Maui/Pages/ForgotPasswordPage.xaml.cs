/*
 * Page whose XAML bindings read from the view model its constructor receives.
 */
using Core.Maui.ViewModels;

namespace Core.Maui.Pages;

public partial class ForgotPasswordPage : ContentPage
{
    public ForgotPasswordPage(ForgotPasswordPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
