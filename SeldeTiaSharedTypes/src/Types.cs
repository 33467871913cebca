using System;
using System.Drawing.Printing;

namespace SeldeTia.SharedTypes
{
    public interface IPluginItem
    {
        Guid ItemType { get; }
        string VersionString { get; } //additional version information (such as creation method)
        bool NeedToSyncPluginWithItem { get; set; } //set by client app
        bool NeedToSaveItemToJournal { get; set; }  //set by plugin
        ItemInfo ItemInfo { get; set; }
        void Init();
        void Reset();
        bool SetFocus();
        void LoadFromItem(JournalItem jitem);
        void StoreToItem(JournalItem jitem);
        string ToString();
        string ToPlainText(JournalItem jitem);
        void DeleteItem();
        void HighlightSearchHits(int[] docHits, FullTextParsingInfo parsingInfo);
        void UnhighlightSearchHits();
        bool NavigateToSearchHit(int nthHit);   //call after HighlightSearchHits
                                                //returns true if success
        void Print();
        void Print(PrintDocument printDoc);
        void PrintPreview(PrintDocument printDoc);
        void CopyContent();
        void PasteContent();
    }

    //load from journal file
    public enum ItemLoadType
    {
        NoLoad,        //for items such as folders, ignored
        Load,          //loads the plugin, only becomes visible when requested
        LoadAndDisplay //loads it, and makes it visible
    }

    public enum NavigationDirection
    {
        Forward,
        Backward,
        Any         //for sooner first search
    }

    //how to handle no files found situation
    public enum NavigationOption
    {
        Ignore,         //will not open anything in the directory
        Ask,            //prompts the user whether a new file should be created
        CreateDefault,
        CreateSelect,   //asks user for the type
        Closest         //find closest week where files are available
    }
}
