namespace KsAPI
{
	/// <summary>
	/// Undo/Redoを使用するコマンドの継承のベースクラスです。
	/// KsUndoRedoCommandを継承して必要に応じてメソッドをオーバーライドして下さい。
	/// 【サンプル】
	/// class KsUndoRedoAddTable : KsUndoRedoCommand
	/// {
	///		public KsUndoRedoAddTable( KsTable table )
	///		{
	///			m_table = table;
	///		}
	///		public override void Undo()
	///		{
	///			m_table.Undo();
	///		}
	///		public override void Redo()
	///		{
	///			m_table.Redo();
	///		}
	///		private KsTable m_table;
	/// }
	/// </summary>
	public abstract class KsUndoRedoCommand : IUndoRedo
	{
		/// <summary>
		/// このコマンドを元に戻す時の動作
		/// </summary>
		public virtual void Undo()
		{
		}

		/// <summary>
		/// このコマンドをやり直す時の動作
		/// </summary>
		public virtual void Redo()
		{
		}

		/// <summary>
		/// ベースクラスのコンストラクタは外部からの利用を禁止します。
		/// </summary>
		protected KsUndoRedoCommand()
		{
		}
	}
}
