namespace GarvaRia
{
	/// <summary>
	/// ImportedFileEventArgs の概要の説明です。
	/// </summary>
	public class ImportedFileEventArgs
	{
		/// <summary>ロードされたファイル名</summary>
		private string _fileName = "";
		
		/// <summary>コンストラクタ</summary>
		/// <param name="file">ロードされたファイル名</param>
		public ImportedFileEventArgs(string file)
		{
			_fileName = file;
		}

		/// <summary>ロードされたファイル名</summary>
		public string FileName
		{
			get{ return _fileName; }
		}
	}
}
