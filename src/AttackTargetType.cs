/*
 * Names the kinds of target an attack can hit.
 */
namespace Undying
{
    public enum AttackTargetType
    {
    }
}
