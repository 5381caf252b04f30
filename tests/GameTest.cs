/*
 * Base for the tests. It clears the save folder, drops the Global singleton and puts gravity back,
 * then sends console output to a buffer that the tests read as lines. Tests run one at a time
 * because they share the console and static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Main.JOJO.Scenes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main.Tests
{
    /// <summary>
    /// Starts each test from no saved store and a fresh Global, and reads what the stand-ins write.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _out = new StringWriter();

        protected GameTest()
        {
            if (Directory.Exists("DataSave"))
            {
                Directory.Delete("DataSave", true);
            }
            Global.Ins.Dispose();
            Global.Gravity = Vector3.zero;
            Physics.gravity = new Vector3(0f, -9.81f, 0f);
            Console.SetOut(_out);
        }

        protected string[] Lines
        {
            get
            {
                // Locking the console writer keeps a background write from landing in the middle
                // of a read.
                lock (Console.Out)
                {
                    return _out.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        protected static void WaitUntil(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(10)));
        }

        protected static void WaitFor(Action<Action> start)
        {
            // Callbacks may run on another thread, so the flag is read with Volatile.Read.
            var done = false;
            start(() => done = true);
            WaitUntil(() => Volatile.Read(ref done));
        }

        public void Dispose()
        {
            Console.SetOut(_console);
        }
    }
}
