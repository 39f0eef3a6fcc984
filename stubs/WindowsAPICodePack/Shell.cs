// Stand-in for the Windows API Code Pack, which no package registry serves here.
// ScriptInfoPanel imports these two namespaces and calls nothing from them, so they are declared empty.
namespace Microsoft.WindowsAPICodePack.Shell
{
}

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
}
