/*
 * Two-member enum, Create and Reuse, with Create as its default value.
 */
namespace SeldeTia.SharedTypes
{
    public enum BrowseOption { Create, Reuse }
}
