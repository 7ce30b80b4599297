// Plain stand-ins for vendor namespaces that the library names only in using directives.
namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>Marks the namespace of the vendor's status bar.</summary>
	public sealed class NamespaceMarker { private NamespaceMarker() { } }
}

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>Marks the namespace of the vendor's tool tips.</summary>
	public sealed class NamespaceMarker { private NamespaceMarker() { } }
}

namespace Infragistics.Win.UltraWinMarqueeLib
{
	/// <summary>Marks the namespace of the vendor's marquee.</summary>
	public sealed class NamespaceMarker { private NamespaceMarker() { } }
}

namespace Infragistics.Win.Layout
{
	/// <summary>Marks the namespace of the vendor's layout manager.</summary>
	public sealed class NamespaceMarker { private NamespaceMarker() { } }
}
