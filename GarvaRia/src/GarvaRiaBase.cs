using System;


namespace GarvaRia
{
	/// <summary>
	/// プラグインベースクラス
	/// </summary>
	public abstract class GarvaRiaBase : GarvaRia.IPlugin
	{
		/// <summary>プラグイン呼び出し元のホスト</summary>
		protected IPluginHost _host;

		#region IPlugin メンバ

		/// <summary>
		/// プラグイン名
		/// </summary>
		public abstract string Name
		{
			get;
		}
		
		///<summary>
		///プラグインのバージョン
		///</summary>
		public virtual string Version
		{
			get
			{
				//プラグインのアセンブリのバージョン
				return GetType().Assembly.GetName().Version.ToString();
			}
		}

		/// <summary>
		/// プラグインの種類
		/// </summary>
		public abstract string Type
		{
			get;
		}

		/// <summary>
		/// プラグインの説明
		/// </summary>
		public abstract string Description
		{
			get;
		}

		/// <summary>
		/// 対応有形データ型名
		/// </summary>
		public abstract string FileKind
		{
			get;
		}

		/// <summary>
		/// 対応ファイル名
		/// </summary>
		public abstract string Filter
		{
			get;
		}

		/// <summary>
		/// プラグイン初期化
		/// </summary>
		/// <param name="host">プラグインを格納するインターフェイス</param>
		public virtual void Initialize(GarvaRia.IPluginHost host)
		{
			_host = host;
		}

		/// <summary>
		/// プラグイン実行
		/// </summary>
		public virtual void Run()
		{
		}

		#endregion IPlugin メンバ


		#region IDisposable メンバ

		public virtual void Dispose()
		{	}

		#endregion
	}
}
