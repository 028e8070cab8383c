namespace Mivolix.Action
{
    /// <summary>
    /// File handed to an action.
    /// </summary>
    public interface IFileInfo
    {
    }
}
