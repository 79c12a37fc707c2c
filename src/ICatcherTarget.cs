/*
 * The grabbed side of a CatchContextBase. It gets exit and end notifications only while IsExist
 * holds, and exposes position and rotation setters.
 */
using UnityEngine;

namespace Undying
{
    public interface ICatcherTarget : IExistable
    {
        GameObject Entity { get; }
        Vector3 Position { get; }
        Vector3 Forward { get; }
        CatchContextBase CatchContext { get; }
        bool CanBeCaught { get; }

        void OnCatchStart(CatchContextBase context);
        void OnCatchStartExit();

        void OnCatchEnd();

        void SetPosition(Vector3 value);
        void SetRotation(Quaternion value);
    }
}
