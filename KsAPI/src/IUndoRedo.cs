namespace KsAPI
{
	/// <summary>
	/// Undo/Redoを行うコマンドのインターフェイスです。
	/// </summary>
	public interface IUndoRedo
	{
		/// <summary>
		/// 元に戻す
		/// </summary>
		void Undo();

		/// <summary>
		/// やり直す
		/// </summary>
		void Redo();
	}
}
