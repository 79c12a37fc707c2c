// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only the
// engine types that the library names, with no members, since the library calls none.
namespace UnityEngine
{
    public struct Vector3
    {
    }

    public struct Quaternion
    {
    }

    public class Transform
    {
    }

    public class GameObject
    {
    }
}
