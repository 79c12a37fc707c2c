/*
 * Names the kinds of effect an attack damage reports.
 */
namespace Undying
{
    public enum AttackEffectType
    {
    }
}
