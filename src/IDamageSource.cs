namespace Undying
{
    /// <summary>
    /// Where a damage came from.
    /// </summary>
    public interface IDamageSource
    {
    }
}
