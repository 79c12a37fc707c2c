/*
 * Checks how a grab context behaves over its life. Each test gets a freshly started grab between
 * two parties that write every callback into one shared list. It then drives exit and updates and
 * compares that list with the expected order. The tests expect start callbacks catcher first, then
 * target. An exit animator is ticked on each update until it reports finished, then dropped. The
 * end callbacks run once, with Ended already true, and a party that no longer exists is skipped.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Undying.Tests
{
    public class CatchContextBaseTests
    {
        class Context : CatchContextBase
        {
        }

        // Plays either side of the grab, writing each callback it gets to a shared log.
        class Party : ICatcher, ICatcherTarget
        {
            readonly string name;
            readonly List<string> log;

            public Party(string name, List<string> log)
            {
                this.name = name;
                this.log = log;
            }

            /// <summary>
            /// Settable so a test can make a party vanish mid-grab; IsExist reports it.
            /// </summary>
            public bool Exists { get; set; } = true;
            public CatchContextBase CatchContext { get; private set; }
            public GameObject Entity { get; }
            public Vector3 Position { get; }
            public Vector3 Forward { get; }
            public bool CanBeCaught => true;

            public bool IsExist() => Exists;

            public void OnCatchStart(CatchContextBase context)
            {
                CatchContext = context;
                log.Add(name + " start");
            }

            public void OnCatchStartExit() => log.Add(name + " exit");
            /// <summary>
            /// Records Ended as seen inside the callback, so the log shows whether Ended was set
            /// before the end callbacks ran.
            /// </summary>
            public void OnCatchEnd() => log.Add(name + " end, ended " + CatchContext.Ended);
            public Vector3 GetDesiredCatcherTargetPosition() => Position;
            public float GetCatchTime() => 0f;
            public void SetPosition(Vector3 value) { }
            public void SetRotation(Quaternion value) { }
        }

        class ExitAnimator : ICatchExitAnimator
        {
            public List<float> Ticks { get; } = new List<float>();
            /// <summary>
            /// Reports finished after exactly two ticks, which fixes how many updates the animator
            /// may see.
            /// </summary>
            public bool Finished => Ticks.Count == 2;
            public void Update(float deltaTime) => Ticks.Add(deltaTime);
        }

        readonly List<string> log = new List<string>();
        readonly Context context = new Context();
        readonly Party catcher;
        readonly Party target;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty log and a
        /// grab already started.
        /// </summary>
        public CatchContextBaseTests()
        {
            catcher = new Party("catcher", log);
            target = new Party("target", log);
            context.Catcher = catcher;
            context.CatcherTarget = target;
            context.CatchStart();
        }

        [Fact]
        public void ExitAnimatorIsTickedUntilFinishedThenTheGrabEndsOnce()
        {
            // An update before any exit produces only the two start entries.
            context.CatchUpdate(0.1f);
            Assert.Equal(new[] { "catcher start", "target start" }, log);
            Assert.Same(context, catcher.CatchContext);
            Assert.Same(context, target.CatchContext);

            var animator = new ExitAnimator();
            context.AddCatchExitAnimator(animator);
            Assert.True(context.Exiting);
            context.CatchUpdate(0.25f);
            Assert.False(context.Ended);
            // This tick is the animator's second, so Finished turns true. The next update must end
            // the grab without ticking it again, which is why Ticks holds only 0.25 and 0.5.
            context.CatchUpdate(0.5f);
            context.CatchUpdate(0.5f);

            Assert.Equal(new[] { 0.25f, 0.5f }, animator.Ticks);
            Assert.True(context.Ended);
            Assert.Null(context.CatchExitAnimator);
            Assert.Equal(new[] { "catcher start", "target start", "catcher exit", "target exit",
                "catcher end, ended True", "target end, ended True" }, log);
        }

        [Fact]
        public void ExitWithoutAnimatorEndsOnceOnTheNextUpdate()
        {
            // Null is accepted; this call alone does not end the grab, only the updates that
            // follow.
            context.AddCatchExitAnimator(null);
            Assert.False(context.Ended);
            context.CatchUpdate(0.1f);
            context.CatchUpdate(0.1f);

            Assert.True(context.Ended);
            Assert.Equal(new[] { "catcher start", "target start", "catcher exit", "target exit",
                "catcher end, ended True", "target end, ended True" }, log);
        }

        [Fact]
        public void TargetThatNoLongerExistsHearsNeitherExitNorEnd()
        {
            // Set before exit, so the target's exit and end entries must be left out while the
            // catcher's still appear.
            target.Exists = false;
            context.AddCatchExitAnimator(null);
            context.CatchUpdate(0.1f);

            Assert.Equal(new[] { "catcher start", "target start", "catcher exit",
                "catcher end, ended True" }, log);
        }
    }
}
