/*
 * Contract exposing full-text index existence, index path and parsing settings.
 */
namespace SeldeTia.SharedTypes
{
    public interface IJournalToolAccess
    {
        bool FullTextSearchIndexExists();

        string IndexPath { get; }

        FullTextParsingInfo ParsingInfo { get; }
       
    }
}
