/*
 * Shows how the combat contracts fit together, using one Fighter class that implements all of them
 * plus a minimal damage record. The test locks on to an enemy and casts the lock-on result to an
 * attack target. It sends a damage through the player's HandleAttack, which passes it to
 * TriggerAttack, which calls OnDamage on the damage's AttackTarget. The enemy stores the damage,
 * and the test checks that it names the player as its source.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Undying.Tests
{
    // Game code implements every combat, aim and lock-on contract and joins them as below.
    public class ContractsTests
    {
        class Fighter : IAttacker, ITriggerAttack, IDamageSource, IAttackTarget, IAimTarget, IFightable,
            IHurtBox, IHurtBoxOwner, IWeakPointOwner
        {
            public List<IAttackDamage> Damages { get; } = new List<IAttackDamage>();

            public bool IsExist() => true;
            public bool WithWeakPoint => false;
            public string GetAttackerId => "fighter";
            public AttackerType GetAttackerType { get; }
            public GameObject Entity { get; }
            public Transform HeadTransform { get; }
            public Transform FootTransform { get; }
            public AttackTargetType AttackTargetType { get; }
            public int HitCostEndurance => 1;
            public Vector3 Position { get; }
            public bool CanBeAttack => true;
            public Vector3 GetAimHeadPosition { get; }
            public Vector3 GetAimBodyPosition { get; }
            public Vector3 GetAimTrianglePosition { get; }
            public Transform Transform { get; }
            public int AimPriority => 0;
            public bool Aimable => true;
            /// <summary>
            /// A fighter is its own hurt box owner, so a hit on its hurt box leads back to the same
            /// object.
            /// </summary>
            public IHurtBoxOwner Owner => this;
            public bool IsActive => true;

            public void OnPreAttackHit(PreAttackHitInfo preAttackHitInfo) { }
            public void HandleAttack(IAttackDamage damage) => TriggerAttack(damage);
            public Transform GetTransform() => Transform;
            /// <summary>
            /// Delivery goes by the damage's AttackTarget, not by this object, so the fighter that
            /// triggers is not the one that receives.
            /// </summary>
            public void TriggerAttack(IAttackDamage attackDamage) => attackDamage.AttackTarget.OnDamage(attackDamage);
            public void OnDamage(IAttackDamage attackDamage) => Damages.Add(attackDamage);
            public void OnBeAimed() { }
            public void OnAimedUpdate() { }
            public void OnBeAimedCancel() { }
            /// <summary>
            /// Returns itself; the cast in the test relies on the same object also being an
            /// IAttackTarget.
            /// </summary>
            public IAimTarget GetLockOnTarget() => this;
            public Vector3 ClosestPoint(Vector3 pos) => Position;
            public void CostWeakPoint() { }
            public void CauseWeakPoint() { }
        }

        class Damage : IAttackDamage
        {
            /// <summary>
            /// The source is derived from Attacker, not stored; the cast throws
            /// InvalidCastException when Attacker is set to an object that is not an IDamageSource.
            /// </summary>
            public IDamageSource DamageSource => (IDamageSource)Attacker;
            public float DamageValue => 10f;
            public float PushBackForce => 1f;
            public IAttacker Attacker { get; set; }
            public IAttackTarget AttackTarget { get; set; }
            public bool IsCatch() => false;
            public bool IsCritical => false;
            public Vector3 FromPosition { get; }
            public Vector3 HitPosition { get; }
            public AttackEffectType AtkEffectType { get; }
            public Vector3 HitDir { get; }
            public Transform AttachedTarget { get; }
            public bool CauseWeakPoint => false;
            public bool DownToDead => false;
            public bool AddHatred { get; set; }
            public bool NotKillButPutDown => false;
            public float StealthStun => 0f;
            public float SlowMotionTime => 0f;
            public bool CanTriggerElbowStrike => false;
            public bool Slice { get; set; }
        }

        [Fact]
        public void LockedOnTargetTakesTheHit()
        {
            var player = new Fighter();
            var enemy = new Fighter();
            // GetLockOnTarget is typed as IAimTarget, so it is cast to IAttackTarget; this works
            // only because Fighter is both.
            var target = (IAttackTarget)((IFightable)enemy).GetLockOnTarget();

            player.HandleAttack(new Damage { Attacker = player, AttackTarget = target });

            // Single also requires exactly one stored damage; the player's own list stays empty
            // because only the target's OnDamage runs.
            Assert.Same(player, Assert.Single(enemy.Damages).DamageSource);
        }
    }
}
