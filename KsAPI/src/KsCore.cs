/*
 * Thin wrappers over user32 window calls: FindWindow locates a top-level window by class name or
 * title, and WakeupWindow restores a window and then brings it to the foreground.
 */
using System;
using System.Runtime.InteropServices;

namespace KsAPI
{
	/// <summary>
	/// Windowsのウインドウ操作(user32)
	/// </summary>
	public class KsCore
	{
		private const int SW_RESTORE = 9;

		[DllImport("user32.dll")]
		private static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow( IntPtr hWnd );

		/// <summary>
		/// ウインドウを探す(見つからなければIntPtr.Zero)
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow( string className, string windowName );

		/// <summary>
		/// ウインドウを元のサイズに戻して前面に出す
		/// </summary>
		public static void WakeupWindow( IntPtr handle )
		{
			// Restore runs first so a minimized window is visible before it is raised. The boolean
			// results of both calls are ignored.
			ShowWindow( handle, SW_RESTORE );
			SetForegroundWindow( handle );
		}
	}
}
