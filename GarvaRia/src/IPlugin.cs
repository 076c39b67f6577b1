using System;
using System.Windows.Forms;

namespace GarvaRia
{
	/// <summary>
	/// 各プラグインに実装するインターフェイス
	/// </summary>
	public interface IPlugin : IDisposable
	{
		#region プロパティ

		/// <summary>
		/// プラグイン名
		/// </summary>
		string Name
		{
			get;
		}
		
		/// <summary>
		/// プラグインのバージョン
		/// </summary>
		string Version
		{
			get;
		}

		/// <summary>
		/// プラグインの種類
		/// </summary>
		string Type
		{
			get; 
		}

		/// <summary>
		/// 対応有形データ型名
		/// </summary>
		string FileKind
		{
			get;
		}

		/// <summary>
		/// 対応ファイル名
		/// </summary>
		string Filter
		{
			get;
		}

		/// <summary>
		/// プラグインの説明
		/// </summary>
		string Description
		{
			get;
		}

		#endregion プロパティ

		#region メソッド

		/// <summary>
		/// プラグイン初期化
		/// </summary>
		/// <param name="host">プラグインを格納するインターフェイス</param>
		void Initialize( IPluginHost host );

		/// <summary>
		/// プラグイン実行
		/// </summary>
		void Run();

		#endregion メソッド
	}
}
