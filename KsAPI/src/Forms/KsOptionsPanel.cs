/*
 * Base UserControl for pages of the options dialog. Each panel carries a backslash-separated
 * category path and a display name; both default to empty strings, never null.
 */
using System.Windows.Forms;

namespace KsAPI.Forms
{
	/// <summary>
	/// オプションダイアログに表示するパネルのベースクラスです。
	/// </summary>
	public class KsOptionsPanel : UserControl
	{
		private string _CategoryPath = "";
		/// <summary>
		/// パネルの分類(「\\」区切り)
		/// </summary>
		public string CategoryPath
		{
			get { return _CategoryPath; }
			set { _CategoryPath = value; }
		}

		private string _DisplayName = "";
		/// <summary>
		/// パネルの表示名
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}
	}
}
