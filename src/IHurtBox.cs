/*
 * Hit volume with an owner that reports IsActive, and the point on the volume closest to a given
 * position.
 */
using UnityEngine;

namespace Undying
{
    public interface IHurtBoxOwner
    {
        bool IsActive { get; }
    }

    public interface IHurtBox
    {
        IHurtBoxOwner Owner { get; }
        Vector3 Position { get; }

        Vector3 ClosestPoint(Vector3 pos);
    }
}
