/*
 * Contract returning journal items matching one filter or a from/to filter pair.
 */
namespace SeldeTia.SharedTypes
{
    public interface IJournalPluginAccess
    {
        JournalItem[] GetJournalItems( ItemInfoFilter iiFilter );

        JournalItem[] GetJournalItems( ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo );          
     
    }
}
