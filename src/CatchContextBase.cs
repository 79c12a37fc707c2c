/*
 * Holds one grab between a catcher and its target and runs it from start to finish. CatchStart
 * tells both sides the grab has begun. AddCatchExitAnimator stores an animator and starts the
 * exit. CatchUpdate, called each frame with the elapsed time, then advances that animator until it
 * reports Finished, and ends the grab. Exiting and Ended are only ever set from false to true
 * here.
 */
using UnityEngine;

namespace Undying
{
    public abstract class CatchContextBase
    {
        virtual public ICatcher Catcher { get; set; }
        virtual public ICatcherTarget CatcherTarget { get; set; }
        virtual public bool Exiting { get; private set; }
        virtual public bool Ended { get; private set; }
        virtual public ICatchExitAnimator CatchExitAnimator { get; private set; }

        /// <summary>
        /// Catcher is notified before CatcherTarget, so both properties must be assigned before
        /// this is called.
        /// </summary>
        virtual public void CatchStart()
        {
            Catcher.OnCatchStart(this);
            CatcherTarget.OnCatchStart(this);
        }

        /// <summary>
        /// Does nothing until an exit has begun, nor once the grab has ended; without an exit
        /// animator the grab ends on the first update after exiting.
        /// </summary>
        virtual public void CatchUpdate(float deltaTime)
        {
            if( Exiting && !Ended )
            {
                if( CatchExitAnimator == null )
                {
                    CatchEnd();
                }
                else
                {
                    CatchExitAnimator.Update(deltaTime);
                    if( CatchExitAnimator.Finished )
                    {
                        CatchEnd();

                        // The animator is cleared only after CatchEnd has run; Ended is already
                        // true, so later updates return early.
                        CatchExitAnimator = null;
                    }
                }
            }
        }

        /// <summary>
        /// The catcher is always notified here, but the target may be gone by now, so it is
        /// notified only while IsExist reports true.
        /// </summary>
        virtual public void CatchEnd()
        {
            Ended = true;

            Catcher.OnCatchEnd();
            if( CatcherTarget.IsExist() )
            {
                CatcherTarget.OnCatchEnd();
            }
        }

        /// <summary>
        /// This replaces any earlier animator. If null is passed the exit still starts, and the
        /// next CatchUpdate ends the grab at once.
        /// </summary>
        public void AddCatchExitAnimator(ICatchExitAnimator exitAnimator)
        {
            CatchExitAnimator = exitAnimator;

            CatchStartExit();
        }

        virtual protected void CatchStartExit()
        {
            Exiting = true;

            Catcher.OnCatchStartExit();
            if( CatcherTarget.IsExist() )
            {
                CatcherTarget.OnCatchStartExit();
            }
        }
    }
}
