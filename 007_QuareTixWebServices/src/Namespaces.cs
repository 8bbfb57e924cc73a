// 008 imports these namespaces of QuareTix.WebServices (using directives only; none of their
// types is called), so each holds one internal marker for the namespace to exist.
namespace QuareTix.WebServices.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace QuareTix.WebServices.Proxies
{
    internal static class NamespaceMarker
    {
    }
}
