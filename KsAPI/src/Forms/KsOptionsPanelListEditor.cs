/*
 * Collection editor for KsOptionsPanelList values: the base class is given the collection type,
 * and SetItems stores the edited items through the base unchanged.
 */
using System.Windows.Forms;

namespace KsAPI.Forms
{
	/// <summary>
	/// KsOptionsPanelListFormの表示に利用するエディタコントロールです。
	/// </summary>
	public class KsOptionsPanelListEditor : System.ComponentModel.Design.CollectionEditor
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KsOptionsPanelListEditor() : base(typeof(KsOptionsPanelList))
		{
		}
  
		/// <summary>
		/// CollectionEditorでの項目収集時に呼び出されます
		/// </summary>
		/// <param name="editValue">現在値</param>
		/// <param name="value">配列</param>
		/// <returns>収集した配列</returns>
		protected override object SetItems(object editValue, object[] value)
		{
			return base.SetItems(editValue, value);

		}

	}
}
