/*
 * Pairs an integer icon value with a name for one main list entry.
 */
namespace selteDor.App_Code
{
    internal struct MainListItem
    {
        public int itemIcon;
        public string itemName;
    }
}
