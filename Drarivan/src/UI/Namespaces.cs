// Namespaces that project files import with `using` though nothing is taken from them; a
// namespace exists only while it holds a type.
namespace Drarivan.C.Utility.Popup { public static class PopupNamespace { } }
namespace Drarivan.C.Utility.Resources { public static class ResourcesNamespace { } }
namespace Drarivan.C.Data { public static class DataNamespace { } }
namespace Drarivan.C.Common { public static class CommonNamespace { } }
