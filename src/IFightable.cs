/*
 * Map object that can be locked onto, returning the aim target used for lock-on.
 */
using UnityEngine;

namespace Undying
{
    //地图上可被锁定的物体
    public interface IFightable
    {
        IAimTarget GetLockOnTarget();
    }
}
