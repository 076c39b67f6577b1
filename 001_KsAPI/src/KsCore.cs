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

		[DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
		private static extern IntPtr FindWindowNative( string lpClassName, string lpWindowName );

		[DllImport("user32.dll")]
		private static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow( IntPtr hWnd );

		/// <summary>
		/// ウインドウを探す(見つからなければIntPtr.Zero)
		/// </summary>
		public static IntPtr FindWindow( string className, string windowName )
		{
			return FindWindowNative( className, windowName );
		}

		/// <summary>
		/// ウインドウを元のサイズに戻して前面に出す
		/// </summary>
		public static void WakeupWindow( IntPtr handle )
		{
			ShowWindow( handle, SW_RESTORE );
			SetForegroundWindow( handle );
		}
	}
}
