/*
 * Holds the fields of a native window message in a mutable struct, and renders them as one
 * comma-separated line of text.
 */
using System;
using System.Drawing;

namespace SW3DSearch.SWWPFControls
{
    /// <summary>Struct representing a message.</summary>
    public struct NativeMessage
    {
        public IntPtr hWnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public Point point;

        public override string ToString()
        {
            // Joins all six fields in declaration order; point uses Point's own ToString form,
            // such as {X=3,Y=4}.
            return hWnd + ", " + message + ", " + wParam + ", " + lParam + ", " + time + ", " + point;
        }
    }
}
