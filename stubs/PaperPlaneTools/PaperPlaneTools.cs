// Stand-in for the PaperPlaneTools plug-in: src imports the namespace (CarControl.cs) and uses nothing from it.
namespace PaperPlaneTools
{
    internal class PaperPlaneToolsPlaceholder
    {
    }
}
