/*
 * Exposes the Android designer resource identifiers under the Core.Maui namespace.
 */
namespace Core.Maui
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    { }
}
