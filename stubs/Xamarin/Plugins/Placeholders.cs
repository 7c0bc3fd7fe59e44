// Stand-in for namespaces that CyriRel names only in `using` lines (ZXing.Net.Mobile, Plugin.Permissions,
// Rg.Plugins.Popup, PrintDLL, CodeToPrint), written for the CyriRel project: nothing in them is used,
// so each has one empty placeholder type that makes the namespace exist.
namespace ZXing.Mobile { internal static class Placeholder { } }
namespace Plugin.Permissions { internal static class Placeholder { } }
namespace Rg.Plugins.Popup.Extensions { internal static class Placeholder { } }
namespace PrintDLL { internal static class Placeholder { } }
namespace CodeToPrint { internal static class Placeholder { } }
