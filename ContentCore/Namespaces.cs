// Namespaces that the panels import and that hold nothing yet; a namespace exists in an assembly
// only through a type in it.
namespace ContentCore.Entities { internal static class NamespaceMarker { } }
namespace ContentCore.Misc { internal static class NamespaceMarker { } }
namespace ContentCore.Control { internal static class NamespaceMarker { } }
namespace ContentCore.Api { internal static class NamespaceMarker { } }
namespace ContentCore.Contracts { internal static class NamespaceMarker { } }
namespace ContentCore.Tools { internal static class NamespaceMarker { } }
namespace ContentCore.Utilis { internal static class NamespaceMarker { } }
namespace ContentCore.UdpSocket { internal static class NamespaceMarker { } }
namespace ContentCore.Enums { internal static class NamespaceMarker { } }
namespace ContentCore.Ioc { internal static class NamespaceMarker { } }
namespace ContentCore.Device { internal static class NamespaceMarker { } }
namespace ContentCore.Enum { internal static class NamespaceMarker { } }
namespace ContentCore.Server { internal static class NamespaceMarker { } }
namespace ContentCore.Ext { internal static class NamespaceMarker { } }
namespace ContentCore.Extension { internal static class NamespaceMarker { } }
namespace ContentCore.Extensions { internal static class NamespaceMarker { } }
