/*
 * Stand-in for Lean Touch (not served by any registry here): the finger-swipe event, which the
 * start's `swipe` command raises with the swipe's screen delta.
 */
using System;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public Vector2 SwipeScreenDelta;
    }

    public class LeanTouch
    {
        public static event Action<LeanFinger> OnFingerSwipe;

        static LeanTouch() { Host.ResetStatics += () => OnFingerSwipe = null; }

        public static void Swipe(Vector2 delta) => OnFingerSwipe?.Invoke(new LeanFinger { SwipeScreenDelta = delta });
    }
}
