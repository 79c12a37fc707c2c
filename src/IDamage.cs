/*
 * Base of every damage, giving only the source it came from.
 */
using UnityEngine;

namespace Undying
{
    public interface IDamage
    {
        IDamageSource DamageSource { get; }
    }
}
