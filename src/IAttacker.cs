/*
 * Attacker contract, plus the struct that carries the target to OnPreAttackHit before the built
 * damage reaches HandleAttack.
 */
using UnityEngine;

namespace Undying
{
    public struct PreAttackHitInfo
    {
        public IAttackTarget target;
    }
    //攻击者
    public interface IAttacker
    {
        void OnPreAttackHit(PreAttackHitInfo preAttackHitInfo);
        void HandleAttack(IAttackDamage damage);

        string GetAttackerId { get; }
        AttackerType GetAttackerType { get; }

        Transform GetTransform();
        GameObject Entity { get; }
    }
}
