/*
 * Pairs an integer icon value with a name for one help list entry.
 */
namespace selteDor.App_Code
{
    internal struct HelpListItem
    {
        public int helpIcon;
        public string helpName;
    }
}
