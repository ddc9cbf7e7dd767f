// A plain stand-in for the Unity engine: input, the cursor, the clock and the log. The host holds and releases keys and moves the mouse.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, S, W, Escape, LeftShift, Mouse0, Mouse1, Mouse2 }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        static float mouseX, mouseY;

        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame in which the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        public static bool GetMouseButtonDown(int button) => pressed.Contains(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonUp(int button) => released.Contains(KeyCode.Mouse0 + button);

        /// <summary>How far the mouse moved in this frame.</summary>
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;

        public static void Hold(KeyCode key)
        {
            if (held.Add(key)) pressed.Add(key);
        }

        public static void Release(KeyCode key)
        {
            if (held.Remove(key)) released.Add(key);
        }

        public static void MoveMouse(float x, float y)
        {
            mouseX += x;
            mouseY += y;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
            mouseX = mouseY = 0;
        }

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
        }
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>Draws nothing: there is no renderer.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
