namespace SeldeTia.InvalidItem
{
    /// <summary>
    /// Where an error message that the user e-mails to support comes from; its name goes into the
    /// subject of the mail.
    /// </summary>
    public enum ErrorSource
    {
        Plugin,
        ApplicationException
    }
}
