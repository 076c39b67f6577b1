namespace GarvaRia
{
	/// <summary>
	/// ファイルを保存したときに発生するイベントを処理するメソッドを表す
	/// </summary>
	public delegate void ExportedFileEventHandler(object sender, ExportedFileEventArgs e);
}
