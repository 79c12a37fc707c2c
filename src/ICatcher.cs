/*
 * The grabbing side of a CatchContextBase. It is notified at start, exit and end, and gives the
 * position where it holds its target.
 */
using UnityEngine;

namespace Undying
{
    public interface ICatcher : IExistable
    {
        Vector3 Position { get; }
        CatchContextBase CatchContext { get; }

        void OnCatchStart(CatchContextBase context);
        void OnCatchStartExit();
        void OnCatchEnd();

        Vector3 GetDesiredCatcherTargetPosition();
        float GetCatchTime();
    }
}
