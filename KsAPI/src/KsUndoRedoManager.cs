/*
 * Keeps undo history as a list with the newest command at the end, and redo history as a stack.
 * Commands move between the two on each Undo and Redo. New commands go through DoAddCommand, which
 * runs them, records them and discards the redo history.
 */
using System.Collections.Generic;

namespace KsAPI
{
	/// <summary>
	/// Undo/Redoの履歴を管理するクラスです。
	/// </summary>
	public class KsUndoRedoManager
	{
		/// <summary>アンドゥ履歴(末尾が最新)</summary>
		protected LinkedList<IUndoRedo> m_pUndoList = new LinkedList<IUndoRedo>();
		/// <summary>リドゥ履歴</summary>
		protected Stack<IUndoRedo> m_pRedoStack = new Stack<IUndoRedo>();
		/// <summary>アンドゥ履歴の最大数</summary>
		protected int m_nBufferSize = 32;

		/// <summary>
		/// アンドゥ履歴に残すコマンドの最大数
		/// </summary>
		public int BufferSize
		{
			get { return m_nBufferSize; }
			set { m_nBufferSize = value; }
		}

		/// <summary>
		/// コマンドを実行して履歴に追加します。リドゥ履歴は破棄されます。
		/// </summary>
		public void DoAddCommand( IUndoRedo command )
		{
			command.Redo();
			m_pUndoList.AddLast( command );
			// Drops the oldest entries until the count fits. With the default of 32, adding a 33rd
			// command removes the first one. A size of 0 empties the list, so the command runs but
			// can never be undone.
			while( m_pUndoList.Count > m_nBufferSize )
			{
				m_pUndoList.RemoveFirst();
			}
			// A new command starts a new branch of history, so anything undone earlier can no
			// longer be redone.
			m_pRedoStack.Clear();
		}

		/// <summary>
		/// 最新のコマンドを元に戻します。
		/// </summary>
		public void Undo()
		{
			if( !CanUndo() ){	return;	}
			IUndoRedo command = m_pUndoList.Last.Value;
			m_pUndoList.RemoveLast();
			command.Undo();
			// Pushed onto the stack so the most recently undone command is the first one Redo
			// replays.
			m_pRedoStack.Push( command );
		}

		/// <summary>
		/// 最後に元に戻したコマンドをやり直します。
		/// </summary>
		public void Redo()
		{
			if( !CanRedo() ){	return;	}
			IUndoRedo command = m_pRedoStack.Pop();
			command.Redo();
			m_pUndoList.AddLast( command );
		}

		public bool CanUndo()
		{
			return m_pUndoList.Count > 0;
		}

		public bool CanRedo()
		{
			return m_pRedoStack.Count > 0;
		}

		/// <summary>
		/// 履歴をすべて破棄します。
		/// </summary>
		public void ClearUndoRedo()
		{
			m_pUndoList.Clear();
			m_pRedoStack.Clear();
		}
	}
}
