/*
 * Object that may have a weak point, which CauseWeakPoint creates and CostWeakPoint spends.
 */
using UnityEngine;

namespace Undying
{
    public interface IWeakPointOwner
    {
        bool WithWeakPoint { get; }
        void CostWeakPoint();

        void CauseWeakPoint();
    }
}
