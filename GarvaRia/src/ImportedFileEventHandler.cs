namespace GarvaRia
{
	/// <summary>
	/// ファイルを読みこんだ時に発生するイベントを処理するメソッドを表す
	/// </summary>
	public delegate void ImportedFileEventHandler(object sender, ImportedFileEventArgs e);
}
