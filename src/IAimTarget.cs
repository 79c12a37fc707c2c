/*
 * Contract for an object the crosshair can aim at: head, body and triangle aim points, a priority,
 * and callbacks for being aimed and cancelled.
 */
using UnityEngine;

namespace Undying
{
    //准星瞄准的目标
    public interface IAimTarget : IExistable
    {
        Vector3 GetAimHeadPosition { get; }
        Vector3 GetAimBodyPosition { get; }
        Vector3 GetAimTrianglePosition { get; }
        Transform Transform { get; }
        int AimPriority { get; }

        void OnBeAimed();
        void OnAimedUpdate();
        void OnBeAimedCancel();

        bool Aimable { get; }
        GameObject Entity { get; }
    }
}
