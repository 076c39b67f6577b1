/*
 * Typed collection of option panels over CollectionBase. The indexer casts entries back to
 * KsOptionsPanel, and Add returns the index of the new item.
 */
using System.Collections;

namespace KsAPI.Forms
{
	/// <summary>
	/// KsOptionsPanelのコレクションです。
	/// </summary>
	public class KsOptionsPanelList : CollectionBase
	{
		public KsOptionsPanel this[int index]
		{
			get { return (KsOptionsPanel)List[index]; }
			set { List[index] = value; }
		}

		public int Add( KsOptionsPanel panel )
		{
			return List.Add( panel );
		}
	}
}
