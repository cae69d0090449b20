/*
 * Declares user32's SendMessage for managed callers, with wParam and lParam as 32-bit ints.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvefen.Passthru.Utility
{
    public class User32Wrapper
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
    }
}
