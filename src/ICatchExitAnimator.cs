/*
 * Exit animation that CatchContextBase updates each frame until Finished becomes true.
 */
namespace Undying
{
    public interface ICatchExitAnimator
    {
        bool Finished { get; }
        void Update(float deltaTime);
    }
}
