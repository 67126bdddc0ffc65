// Stand-in for CommunityToolkit.Maui: namespaces the app imports without using anything from them.
namespace CommunityToolkit.Maui.Extensions { internal static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Core.Extensions { internal static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Core.Platform { internal static class NamespaceMarker { } }
namespace CommunityToolkit.Maui.Core.Views { internal static class NamespaceMarker { } }
