/*
 * Contract for something that can be hit: it receives each hit through OnDamage and exposes its
 * transforms and position.
 */
using UnityEngine;

namespace Undying
{
    //攻击的目标
    public interface IAttackTarget : IExistable
    {
        Transform HeadTransform { get; }
        Transform FootTransform { get; }
        AttackTargetType AttackTargetType { get; }

        int HitCostEndurance { get; }

        void OnDamage(IAttackDamage attackDamage);
        GameObject Entity { get; }
        Vector3 Position { get; }

        bool CanBeAttack { get; }
    }
}
