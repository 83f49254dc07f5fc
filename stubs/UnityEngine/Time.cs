// A stand-in for the Unity engine: game time, and the calls that fall due on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
        static readonly List<(float due, Action call)> calls = new List<(float, Action)>();

        internal static void After(float delay, Action call) => calls.Add((time + delay, call));

        internal static void Forget() => calls.Clear();

        /// One frame's step: game time moves on, then the calls now due are made, the earliest first.
        public static void Advance(float step)
        {
            // Fixed per frame here; Unity's varies per frame.
            deltaTime = step * timeScale;
            time += deltaTime;
            foreach (var call in calls.Where(c => c.due <= time).OrderBy(c => c.due).ToList())
            {
                if (calls.Remove(call))
                    call.call();
            }
        }
    }
}
