namespace GarvaRia
{
	/// <summary>
	/// ExportedFileEventArgs の概要の説明です。
	/// </summary>
	public class ExportedFileEventArgs
	{
		/// <summary>セーブされたファイル名</summary>
		private string _fileName = "";
		
		/// <summary>コンストラクタ</summary>
		/// <param name="file">セーブされたファイル名</param>
		public ExportedFileEventArgs(string file)
		{
			_fileName = file;
		}

		/// <summary>セーブされたファイル名</summary>
		public string FileName
		{
			get{ return _fileName; }
		}
	}
}
