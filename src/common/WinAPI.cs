namespace MapUpdater.common
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// WindowsAPI调用
    /// </summary>
    public sealed class WinAPI
    {
        /// <summary>
        /// 滚动条种类
        /// </summary>
        public enum ScrollBarKind
        {
            /// <summary>
            /// The values are passed straight to the native calls as the bar selector, so Horizonal
            /// must stay 0 and Vertical 1.
            /// </summary>
            Horizonal = 0,
            Vertical = 1
        }

        [DllImport("USER32.DLL", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "GetScrollPos")]
        private static extern int GetScrollPos(IntPtr handle, ScrollBarKind kind);

        [DllImport("USER32.DLL", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "GetScrollRange")]
        private static extern bool GetScrollRange(IntPtr handle,
                                                 ScrollBarKind kind,
                                                 out int iMinimum,
                                                 out int lMaximum);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wMsg">消息体</param>
        /// <param name="wParam">消息wParam</param>
        /// <param name="lParam">消息lParam</param>
        [DllImport("USER32.DLL", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, IntPtr wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 发消息（异步发送）
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wMsg">消息体</param>
        /// <param name="wParam">消息wParam</param>
        /// <param name="lParam">消息lParam</param>
        [DllImport("USER32.DLL", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "PostMessage")]
        public static extern IntPtr PostMessage(IntPtr hWnd, IntPtr wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// logfile变更时通知UI的消息
        /// </summary>
        public static int WM_CHANGEMESSAGE = 40000;

        /// <summary>
        /// Determines whether Scroll bar is moved to end.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="kind">The kind.</param>
        /// <returns>
        ///   <c>true</c> if [is scroll bar end] [the specified handle]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsScrollBarEnd(IntPtr handle, ScrollBarKind kind)
        {
            int biggest;
            int smallest;
            // A failed range query, such as on a window without that scroll bar, is reported as
            // not at the end.
            if (!GetScrollRange(handle, kind, out smallest, out biggest))
            {
                return false;
            }

            int current = GetScrollPos(handle, kind);
            // A position within 14 of the maximum counts as the end, so with a maximum of 500 any
            // position from 486 up returns true.
            return current >= biggest - 14;
        }
    }
}
