using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace AeroTrax
{
    public class AeroAccess
    {
        public static bool ExtendGlassFrame(Window window, Thickness margin)
        {
            // Validate

            if (!DwmIsCompositionEnabled())
                return false;

            // The handle is zero until the window's source is created.
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            if (hwnd == IntPtr.Zero)
                throw new InvalidOperationException(
                    "The Window must be shown before extending glass.");

            // Set background to transparent so D3D can
            // draw behind it correctly

            window.Background = Brushes.Transparent;
            // The HWND background must also be transparent, or it paints over the glass.
            HwndSource.FromHwnd(hwnd).CompositionTarget.BackgroundColor = Colors.Transparent;

            // Extend the glass frame into client area

            MARGINS m = new MARGINS(margin);
            // A margin of -1 on every side extends the glass over the whole client area.
            DwmExtendFrameIntoClientArea(hwnd, ref m);
            return true;
        }

        #region PInvokes

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into an exception.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern void DwmExtendFrameIntoClientArea(
            IntPtr hwnd, ref MARGINS margins);

        /// <summary>
        /// Checked first because extending the frame fails when composition is off.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        static extern bool DwmIsCompositionEnabled();

        #endregion
    }

    /// <summary>
    /// The Win32 MARGINS struct: how far the glass frame reaches into each side of the client area.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct MARGINS
    {
        public int cxLeftWidth;
        public int cxRightWidth;
        public int cyTopHeight;
        public int cyBottomHeight;

        public MARGINS(Thickness t)
        {
            cxLeftWidth = (int)t.Left;
            cxRightWidth = (int)t.Right;
            cyTopHeight = (int)t.Top;
            cyBottomHeight = (int)t.Bottom;
        }
    }
}
