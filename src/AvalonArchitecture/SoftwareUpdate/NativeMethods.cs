using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JaldeMex.SoftwareUpdate
{
    /// <summary>
    /// Wrappers of the kernel32 and user32 functions that the data collection calls.
    /// </summary>
    internal static class NativeMethods
    {
        #region subclasses

        /// <summary>
        /// The geographical location classes of GetUserGeoID.
        /// </summary>
        internal enum GeoClass
        {
            Nation = 16
        }

        #endregion  // subclasses

        #region methods

        [DllImport("kernel32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetUserGeoID(GeoClass geoClass);

        [DllImport("kernel32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetUserDefaultLCID();

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetGeoInfo(int geoId, int geoType, StringBuilder lpGeoData, int cchData, int langId);

        [DllImport("user32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr processId);

        [DllImport("user32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern IntPtr GetKeyboardLayout(uint threadId);

        /// <summary>
        /// The id of the user's geographical location of the given class.
        /// </summary>
        internal static int GetUserGeoIDWrapper(GeoClass geoClass)
        {
            return GetUserGeoID(geoClass);
        }

        /// <summary>
        /// The user's default locale id.
        /// </summary>
        internal static int GetUserDefaultLCIDWrapper()
        {
            return GetUserDefaultLCID();
        }

        /// <summary>
        /// Writes the information of the given type about a geographical location into geoData; returns the number of characters written (0 on failure).
        /// </summary>
        internal static int GetGeoInfoWrapper(int geoId, int geoType, StringBuilder geoData, int size, int langId)
        {
            return GetGeoInfo(geoId, geoType, geoData, size, langId);
        }

        /// <summary>
        /// The handle of the foreground window.
        /// </summary>
        internal static IntPtr GetForegroundWindowWrapper()
        {
            return GetForegroundWindow();
        }

        /// <summary>
        /// The id of the thread that created the window (processId receives the process id when it is not IntPtr.Zero).
        /// </summary>
        internal static uint GetWindowThreadProcessIdWrapper(IntPtr hWnd, IntPtr processId)
        {
            return GetWindowThreadProcessId(hWnd, processId);
        }

        /// <summary>
        /// The keyboard layout of the given thread.
        /// </summary>
        internal static IntPtr GetKeyboardLayoutWrapper(uint threadId)
        {
            return GetKeyboardLayout(threadId);
        }

        #endregion  // methods
    }
}
