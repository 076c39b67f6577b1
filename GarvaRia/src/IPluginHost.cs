using System;
using System.Windows.Forms;

namespace GarvaRia
{
	/// <summary>
	/// プラグインインターフェース
	/// </summary>
	public interface IPluginHost : IDisposable
	{
		#region イベント

		/// <summary>ファイルがロードされた時のイベント</summary>
		event ImportedFileEventHandler ImportedFile;

		/// <summary>ファイルがセーブされた時のイベント</summary>
		event ExportedFileEventHandler ExportedFile;

		#endregion イベント

		#region プロパティ

		/// <summary>
		/// メインフォーム
		/// </summary>
		Form MainForm
		{
			get;
		}
		
		KsMEAPI.IMapData MapData
		{
			get;
			set;
		}
		string PluginDirectory
		{
			get;
		}

		#endregion プロパティ

		#region メソッド

		/// <summary>
		/// ファイル読み込みメソッド
		/// </summary>
		/// <param name="fileName">読み込みファイル名</param>
		/// <returns>読み込みが成功したかどうか</returns>
		bool ImportFile( string fileName );

		/// <summary>
		/// ファイル保存メソッド
		/// </summary>
		/// <param name="fileName">保存するファイル名</param>
		/// <returns>保存が成功したかどうか</returns>
		bool ExportFile( string fileName );

		#endregion メソッド
	}
}
