// Stand-in for Xamarin.CommunityToolkit, which is not served here: HandInputPage names this
// namespace and calls nothing in it, so the namespace alone is declared.
namespace Xamarin.CommunityToolkit.Extensions
{
}
