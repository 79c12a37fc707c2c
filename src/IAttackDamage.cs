/*
 * Describes one hit from an attacker on a target: amount, knockback, critical flag, positions,
 * direction, and flags the receiver acts on.
 */
using UnityEngine;

namespace Undying
{
    public interface IAttackDamage : IDamage
    {
        float DamageValue { get; }
        float PushBackForce { get; }
        IAttacker Attacker { get; }
        IAttackTarget AttackTarget { get; }
        bool IsCatch();
        bool IsCritical { get; }
        Vector3 FromPosition { get; }
        Vector3 HitPosition { get; }
        AttackEffectType AtkEffectType { get; }
        Vector3 HitDir { get; }
        Transform AttachedTarget { get; }
        bool CauseWeakPoint { get; }
        bool DownToDead { get; }
        /// <summary>
        /// AddHatred and Slice are the only settable members, so a receiver can change them after
        /// the hit is built.
        /// </summary>
        bool AddHatred { get; set; }
        bool NotKillButPutDown { get; }
        float StealthStun { get; }
        float SlowMotionTime { get; }
        bool CanTriggerElbowStrike { get; }
        bool Slice { get; set; }
    }
}
