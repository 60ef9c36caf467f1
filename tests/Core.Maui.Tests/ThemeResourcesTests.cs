/*
 * For each XAML dictionary in Core.Maui, loads a dictionary in this test assembly that merges it
 * by Source with an ";assembly=Core.Maui" suffix. It then requires the two keys given for that
 * case to be found.
 */
namespace Core.Maui.Tests;

public class ThemeResourcesTests
{
    [Theory]
    [InlineData("Resources/Styles/Controls.xaml", "Primary", "CoreBrandPrimary")]
    [InlineData("Resources/Styles/SemanticTokens.xaml", "Success", "CoreSurface")]
    [InlineData("Resources/Styles/Tokens.xaml", "CoreTextPrimary", "CoreBorder")]
    [InlineData("Resources/Themes/Generated/Colors.xaml", "core.gray.1", "brush.core.gray.1")]
    [InlineData("Resources/Themes/Generated/Spacing.xaml", "spacing.scale.4", "spacing.kendo.8")]
    [InlineData("Resources/Themes/Generated/Typography.xaml", "font.family", "roles.label.size")]
    [InlineData("Resources/Themes/Generated/Elevation.xaml", "elevation.default", "elevation.shadowStrong")]
    [InlineData("Resources/Themes/Generated/Motion.xaml", "motion.duration.fast", "motion.reduced.easing")]
    [InlineData("Resources/Themes/Generated/Radius.xaml", "radius.pill", "radius.xl")]
    [InlineData("Resources/Themes/Generated/Semantic.xaml", "brand.primary", "brush.state.warning.9")]
    public void A_dictionary_merged_by_source_from_another_assembly_brings_its_keys(string path, string firstKey, string lastKey)
    {
        // The path is interpolated into the raw string after a leading slash, giving for example
        // "/Resources/Styles/Tokens.xaml;assembly=Core.Maui".
        var dictionary = new ResourceDictionary().LoadFromXaml($"""
            <ResourceDictionary xmlns="http://schemas.microsoft.com/dotnet/2021/maui">
                <ResourceDictionary.MergedDictionaries>
                    <ResourceDictionary Source="/{path};assembly=Core.Maui" />
                </ResourceDictionary.MergedDictionaries>
            </ResourceDictionary>
            """);

        // ResourceDictionary.TryGetValue also searches merged dictionaries, so these keys are
        // found even though the outer dictionary defines none of its own.
        Assert.True(dictionary.TryGetValue(firstKey, out _));
        Assert.True(dictionary.TryGetValue(lastKey, out _));
    }
}
