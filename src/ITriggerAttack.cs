/*
 * Anything that can be handed an IAttackDamage and told to carry out that attack.
 */
using UnityEngine;

namespace Undying
{
    public interface ITriggerAttack
    {
        void TriggerAttack(IAttackDamage attackDamage);
    }
}
