namespace Undying
{
    /// <summary>
    /// Something that may be gone from the game while others still hold it.
    /// </summary>
    public interface IExistable
    {
        bool IsExist();
    }
}
