// Stand-in for Lean Touch: a touch device whose fingers the host sets (LeanTouch.Fingers).
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public int Index;
        public Vector2 ScreenPosition;
        public Vector2 LastScreenPosition;
        public bool StartedOverGui;
    }

    public class LeanSnapshot
    {
    }

    public class LeanTouch : MonoBehaviour
    {
        /// <summary>
        /// The fingers that are down now. Stand-in only: the host adds, moves and removes them.
        /// </summary>
        public static List<LeanFinger> Fingers = new List<LeanFinger>();

        /// <summary>
        /// The fingers that are down, less those that started over the GUI when ignoreGuiFingers.
        /// With requiredFingerCount above 0, any other count gives null.
        /// </summary>
        public static List<LeanFinger> GetFingers(bool ignoreGuiFingers, int requiredFingerCount = 0)
        {
            var fingers = new List<LeanFinger>();
            foreach (var finger in Fingers)
            {
                if (!ignoreGuiFingers || !finger.StartedOverGui)
                {
                    fingers.Add(finger);
                }
            }
            if (requiredFingerCount > 0 && fingers.Count != requiredFingerCount)
            {
                return null;
            }
            return fingers;
        }
    }

    public static class LeanGesture
    {
        /// <summary>
        /// The fingers' spread last frame over their spread now: below 1 when they move apart.
        /// A wheel step up (Mouse ScrollWheel above 0) scales it by 1 - wheelSensitivity, a step
        /// down by 1 + wheelSensitivity.
        /// </summary>
        public static float GetPinchRatio(List<LeanFinger> fingers, float wheelSensitivity = 0.0f)
        {
            float ratio = 1.0f;
            if (fingers != null && fingers.Count >= 2)
            {
                float now = GetSpread(fingers, false);
                float last = GetSpread(fingers, true);
                if (now > 0)
                {
                    ratio = last / now;
                }
            }
            if (wheelSensitivity != 0.0f)
            {
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                if (scroll > 0)
                {
                    ratio *= 1 - wheelSensitivity;
                }
                else if (scroll < 0)
                {
                    ratio *= 1 + wheelSensitivity;
                }
            }
            return ratio;
        }

        // Mean distance of the fingers from their centre.
        static float GetSpread(List<LeanFinger> fingers, bool last)
        {
            var center = Vector2.zero;
            foreach (var finger in fingers)
            {
                center += last ? finger.LastScreenPosition : finger.ScreenPosition;
            }
            center /= fingers.Count;
            float total = 0;
            foreach (var finger in fingers)
            {
                total += Vector2.Distance(center, last ? finger.LastScreenPosition : finger.ScreenPosition);
            }
            return total / fingers.Count;
        }
    }
}
