// Stand-in for KSFramework and KEngine.UI: the namespaces the game imports; nothing in them is used.
namespace KSFramework
{
}

namespace KEngine.UI
{
}
