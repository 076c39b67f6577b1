/*
 * Entry point that allows one running editor per product name by taking a named mutex without
 * waiting. A second launch instead looks for the window titled "KSマップエディタ", brings it forward
 * through KsCore and exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;

// Ksライブラリ
using KsAPI;

namespace KsMapEditor
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
            // 一つしか起動できないようにする
            Mutex mut = new Mutex(false, Application.ProductName); 
            if (mut.WaitOne(0, false )){


				// 通常処理
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(KsMainForm.CreateInstance());
				// 終了までミューテックスを回収させない
				GC.KeepAlive(mut);

            	
			} else {
				// 二つめの起動は既に一つの起動しているウインドウを強制オープンする
				IntPtr pHandle = KsCore.FindWindow(null, "KSマップエディタ");
				if (pHandle != IntPtr.Zero) {
					KsCore.WakeupWindow(pHandle);
				}
				// プログラムを終了させる
				Application.Exit();
			}

            
		}
	}

}
