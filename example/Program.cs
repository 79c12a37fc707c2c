/*
 * Runs one grab from start to end and prints each step. Two Party objects act as catcher and
 * target, and one context links them. Main starts the grab and runs one plain update. It then
 * gives the context a timed exit animator and keeps updating in quarter-second steps until the
 * context reports Ended. Each callback prints a line, so the output shows the order of start, exit
 * and end.
 */
using System;
using UnityEngine;

namespace Undying.Example
{
    class CatchContext : CatchContextBase
    {
    }

    // Prints each grab callback it gets; plays either side of the grab.
    class Party : ICatcher, ICatcherTarget
    {
        readonly string name;

        public Party(string name)
        {
            this.name = name;
        }

        public CatchContextBase CatchContext { get; private set; }
        public GameObject Entity { get; }
        public Vector3 Position { get; }
        public Vector3 Forward { get; }
        public bool CanBeCaught => true;

        public bool IsExist() => true;

        public void OnCatchStart(CatchContextBase context)
        {
            // Keeps the context so the party can reach the grab it joined.
            CatchContext = context;
            Console.WriteLine(name + ": catch start");
        }

        public void OnCatchStartExit() => Console.WriteLine(name + ": catch start exit");
        public void OnCatchEnd() => Console.WriteLine(name + ": catch end");
        public Vector3 GetDesiredCatcherTargetPosition() => Position;
        public float GetCatchTime() => 0f;
        public void SetPosition(Vector3 value) { }
        public void SetRotation(Quaternion value) { }
    }

    // Lasts a set time; finished once that time has been ticked away.
    class TimedExitAnimator : ICatchExitAnimator
    {
        float timeLeft;

        public TimedExitAnimator(float duration)
        {
            timeLeft = duration;
        }

        /// <summary>
        /// With duration 1 and steps of 0.25, timeLeft goes 0.75, 0.5, 0.25, 0, so Finished turns
        /// true on the fourth tick.
        /// </summary>
        public bool Finished => timeLeft <= 0f;

        public void Update(float deltaTime)
        {
            timeLeft -= deltaTime;
            // Only the printout is clamped, so timeLeft itself can drop below zero when a step
            // overshoots.
            Console.WriteLine("exit animator: " + Math.Max(timeLeft, 0f) + "s left");
        }
    }

    static class Program
    {
        static void Main()
        {
            const float step = 0.25f;
            var context = new CatchContext();
            context.Catcher = new Party("catcher");
            context.CatcherTarget = new Party("target");

            context.CatchStart();
            Console.WriteLine("update " + step);
            context.CatchUpdate(step);
            // The animator is added after one update, so the grab runs once before exiting begins.
            context.AddCatchExitAnimator(new TimedExitAnimator(1f));
            // Only the context setting Ended stops this loop.
            while( !context.Ended )
            {
                Console.WriteLine("update " + step);
                context.CatchUpdate(step);
            }
        }
    }
}
