/*
 * Carries the KsOptionsPanel that raised an event to its handlers; the panel is fixed at
 * construction and can only be read afterwards.
 */
using System;

namespace KsAPI.Forms
{
	/// <summary>
	/// イベント時の引数オブジェクト
	/// </summary>
	public class KsOptionsPanelEventArgs : EventArgs
	{
		private KsOptionsPanel _Panel = null;
		/// <summary>
		/// BunnerをクリックしたOptionsPanelオブジェクトを取得します
		/// </summary>
		public KsOptionsPanel Panel
		{
			get { return _Panel; }
		}
		/// <summary>
		/// イベント時の引数、OptionsPanelを初期化します
		/// </summary>
		/// <param name="panel"></param>
		public KsOptionsPanelEventArgs( KsOptionsPanel panel )
		{
			_Panel = panel;
		}
	}
}
