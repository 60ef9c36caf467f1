/*
 * Fills a resource dictionary with theme tokens: colours, each paired with a solid brush keyed
 * "brush." plus its name, alongside numeric sizes and CSS-style strings.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

[assembly: Microsoft.Maui.Controls.Xaml.XamlResourceId("Core.Maui.Resources.Themes.Generated.Semantic.xaml", "Resources/Themes/Generated/Semantic.xaml", typeof(__XamlGeneratedCode__.__TypeE67E10C4612525DF))]

namespace __XamlGeneratedCode__
{
	public partial class __TypeE67E10C4612525DF : ResourceDictionary
	{
		public __TypeE67E10C4612525DF() => InitializeComponent();

		/// <summary>
		/// Every colour gets alpha 1, so all colour tokens and their brushes are opaque.
		/// </summary>
		private void InitializeComponent()
		{
			// Each colour token gets a solid brush under "brush.<key>" that resolves the colour as a static resource.
			void AddColor(string key, float red, float green, float blue)
			{
				Add(key, new Color(red, green, blue, 1f));
				Add("brush." + key, new SolidColorBrush((Color)this[key]));
			}

			AddColor("brand.accent", 0.34117648f, 0.6666667f, 0.9372549f);
			AddColor("brand.info", 0.13333334f, 0.5019608f, 0.8784314f);
			AddColor("brand.primary", 0.13333334f, 0.5019608f, 0.8784314f);
			AddColor("brand.primary-active", 0.08627451f, 0.37254903f, 0.69411767f);
			AddColor("brand.primary-hover", 0.101960786f, 0.43529412f, 0.79607844f);
			AddColor("semantic.border", 0.8784314f, 0.8784314f, 0.8784314f);
			AddColor("semantic.border-strong", 0.6784314f, 0.6784314f, 0.6784314f);
			Add("semantic.border-width", 1d);
			Add("semantic.elevation.card", "var(--kendo-elevation-2)");
			Add("semantic.elevation.dialog", "var(--kendo-elevation-3)");
			Add("semantic.elevation.overlay", "var(--kendo-elevation-4)");
			Add("semantic.elevation.surface", "none");
			AddColor("semantic.focus-ring-color", 0.13333334f, 0.5019608f, 0.8784314f);
			Add("semantic.focus-ring-width", 2d);
			Add("semantic.layout.grid.gap", 16d);
			Add("semantic.layout.navigation.appbar-height", 64d);
			Add("semantic.layout.navigation.sidebar-width", 280d);
			Add("semantic.layout.page.max-width", 1280d);
			Add("semantic.layout.page.padding-inline", 20d);
			Add("semantic.layout.section.gap", 16d);
			AddColor("semantic.muted", 0.6784314f, 0.6784314f, 0.6784314f);
			Add("semantic.radius.card", "var(--kendo-border-radius-lg)");
			Add("semantic.radius.chip", 9999d);
			Add("semantic.radius.control", "var(--kendo-border-radius-md)");
			Add("semantic.radius.dialog", "var(--kendo-border-radius-xl)");
			Add("semantic.radius.panel", "var(--kendo-border-radius-lg)");
			Add("semantic.spacing.container.padding", 20d);
			Add("semantic.spacing.inline.lg", 16d);
			Add("semantic.spacing.inline.md", 12d);
			Add("semantic.spacing.inline.sm", 8d);
			Add("semantic.spacing.inline.xs", 4d);
			Add("semantic.spacing.stack.default", 12d);
			Add("semantic.spacing.stack.relaxed", 16d);
			Add("semantic.spacing.stack.tight", 8d);
			AddColor("semantic.surface", 0.98039216f, 0.98039216f, 0.98039216f);
			AddColor("semantic.surface-alt", 0.9607843f, 0.9607843f, 0.9607843f);
			AddColor("semantic.text", 0.16078432f, 0.16078432f, 0.16078432f);
			AddColor("semantic.text-inverse", 0.98039216f, 0.98039216f, 0.98039216f);
			AddColor("semantic.text-secondary", 0.4f, 0.4f, 0.4f);

			AddColor("state.error", 0.8117647f, 0.23921569f, 0.23921569f);
			AddColor("state.error.1", 0.99607843f, 0.9411765f, 0.9411765f);
			AddColor("state.error.10", 0.7411765f, 0.18431373f, 0.18431373f);
			AddColor("state.error.11", 0.6627451f, 0.15294118f, 0.15294118f);
			AddColor("state.error.12", 0.5529412f, 0.12941177f, 0.12941177f);
			AddColor("state.error.13", 0.4509804f, 0.105882354f, 0.105882354f);
			AddColor("state.error.14", 0.34901962f, 0.08235294f, 0.08235294f);
			AddColor("state.error.15", 0.2509804f, 0.05882353f, 0.05882353f);
			AddColor("state.error.2", 0.99607843f, 0.8862745f, 0.8862745f);
			AddColor("state.error.3", 0.99607843f, 0.8117647f, 0.8117647f);
			AddColor("state.error.4", 0.9882353f, 0.73333335f, 0.73333335f);
			AddColor("state.error.5", 0.972549f, 0.6431373f, 0.6431373f);
			AddColor("state.error.6", 0.9490196f, 0.54509807f, 0.54509807f);
			AddColor("state.error.7", 0.91764706f, 0.43529412f, 0.43529412f);
			AddColor("state.error.8", 0.8666667f, 0.32156864f, 0.32156864f);
			AddColor("state.error.9", 0.8117647f, 0.23921569f, 0.23921569f);

			AddColor("state.info", 0.13333334f, 0.5019608f, 0.8784314f);
			AddColor("state.info.1", 0.92156863f, 0.972549f, 0.99607843f);
			AddColor("state.info.10", 0.101960786f, 0.43529412f, 0.79607844f);
			AddColor("state.info.11", 0.08627451f, 0.37254903f, 0.69411767f);
			AddColor("state.info.12", 0.07450981f, 0.30980393f, 0.58431375f);
			AddColor("state.info.13", 0.06666667f, 0.24705882f, 0.47058824f);
			AddColor("state.info.14", 0.047058824f, 0.18039216f, 0.34509805f);
			AddColor("state.info.15", 0.03137255f, 0.1254902f, 0.23529412f);
			AddColor("state.info.2", 0.84705883f, 0.94509804f, 0.99215686f);
			AddColor("state.info.3", 0.7607843f, 0.9098039f, 0.9882353f);
			AddColor("state.info.4", 0.6666667f, 0.85882354f, 0.98039216f);
			AddColor("state.info.5", 0.5647059f, 0.8039216f, 0.972549f);
			AddColor("state.info.6", 0.45490196f, 0.7372549f, 0.95686275f);
			AddColor("state.info.7", 0.34117648f, 0.6666667f, 0.9372549f);
			AddColor("state.info.8", 0.23137255f, 0.58431375f, 0.9098039f);
			AddColor("state.info.9", 0.13333334f, 0.5019608f, 0.8784314f);

			AddColor("state.success", 0.27058825f, 0.6862745f, 0.43137255f);
			AddColor("state.success.1", 0.93333334f, 0.9764706f, 0.9490196f);
			AddColor("state.success.10", 0.1882353f, 0.62352943f, 0.3647059f);
			AddColor("state.success.11", 0.13333334f, 0.5568628f, 0.29803923f);
			AddColor("state.success.12", 0.101960786f, 0.4745098f, 0.24705882f);
			AddColor("state.success.13", 0.078431375f, 0.39215687f, 0.20392157f);
			AddColor("state.success.14", 0.0627451f, 0.3019608f, 0.15686275f);
			AddColor("state.success.15", 0.043137256f, 0.21176471f, 0.11372549f);
			AddColor("state.success.2", 0.8666667f, 0.9529412f, 0.9019608f);
			AddColor("state.success.3", 0.8039216f, 0.92941177f, 0.8509804f);
			AddColor("state.success.4", 0.7372549f, 0.90588236f, 0.8039216f);
			AddColor("state.success.5", 0.6627451f, 0.8745098f, 0.74509805f);
			AddColor("state.success.6", 0.5803922f, 0.8392157f, 0.68235296f);
			AddColor("state.success.7", 0.49019608f, 0.79607844f, 0.60784316f);
			AddColor("state.success.8", 0.3882353f, 0.74509805f, 0.5254902f);
			AddColor("state.success.9", 0.27058825f, 0.6862745f, 0.43137255f);

			AddColor("state.warning", 0.90588236f, 0.5764706f, 0.08235294f);
			AddColor("state.warning.1", 1f, 0.96862745f, 0.9098039f);
			AddColor("state.warning.10", 0.8235294f, 0.5058824f, 0.047058824f);
			AddColor("state.warning.11", 0.73333335f, 0.4392157f, 0.03137255f);
			AddColor("state.warning.12", 0.62352943f, 0.37254903f, 0.023529412f);
			AddColor("state.warning.13", 0.5137255f, 0.30980393f, 0.019607844f);
			AddColor("state.warning.14", 0.4f, 0.24313726f, 0.015686275f);
			AddColor("state.warning.15", 0.2901961f, 0.17254902f, 0.011764706f);
			AddColor("state.warning.2", 1f, 0.9372549f, 0.81960785f);
			AddColor("state.warning.3", 1f, 0.9019608f, 0.72156864f);
			AddColor("state.warning.4", 1f, 0.8627451f, 0.627451f);
			AddColor("state.warning.5", 1f, 0.81960785f, 0.52156866f);
			AddColor("state.warning.6", 0.99215686f, 0.7647059f, 0.41568628f);
			AddColor("state.warning.7", 0.972549f, 0.7058824f, 0.3019608f);
			AddColor("state.warning.8", 0.94509804f, 0.6431373f, 0.1882353f);
			AddColor("state.warning.9", 0.90588236f, 0.5764706f, 0.08235294f);
		}
	}
}
