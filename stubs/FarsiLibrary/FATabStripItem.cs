// Stand-in for the two FarsiLibrary tab strip types that the tab event arguments name;
// no registry serves the library, and those files use nothing of either type.
namespace FarsiLibrary.Win
{
    public class FATabStripItem
    {
    }

    public enum FATabStripItemChangeTypes
    {
    }
}
