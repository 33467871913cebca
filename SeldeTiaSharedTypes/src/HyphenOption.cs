/*
 * Four-member enum, All, Hyphen, Ignore and Space; with Space, hyphens count as word breaks.
 */
namespace SeldeTia.SharedTypes
{
    public enum HyphenOption {All, Hyphen, Ignore, Space}    
}
