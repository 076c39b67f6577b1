/*
 * Holds a map's name, the file it was loaded from or saved to, and an ordered list of
 * KsMapLayerData layers. Layer edits keep three places in step: the m_layers list, the singleton
 * layer list form, and the active layer held by the map data manager. Every move or delete first
 * finds its layer by name through FindLayer. Moving a layer clears the form and refills it from
 * m_layers, while deleting removes just one entry from the form. Dispose releases nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;

// ksMapEditorから
using KsAPI;
using KsMEAPI;

namespace KsMapEditor
{
	//! Ks用のマップデータクラス
	[TypeConverter(typeof(PropertyDisplayConverter))]  
	public class KsMapData : IMapData, IDisposable
	{
		//! マップ名
		public string MapName {
			get {
				return m_mapName; 
			}
			set {
				m_mapName = value; 
			}
		}

		//! 読み込み・保存したファイル名(まだ無ければ空)
		public string FileName {
			get {
				return m_fileName; 
			}
			set {
				m_fileName = value; 
			}
		}

		//! @var レイヤークラス
		public ArrayList Layers {
			get {
				return m_layers; 
			}
			set {
				m_layers = value; 
			}
		}
		//! @fn public void AddLayer( KsMapLayerData _pLayerData )
		//! レイヤーの追加
		public void AddLayer( KsMapLayerData _pLayerData )
		{
			// Appends the layer to m_layers, then hands it to the layer list form; nothing stops a
			// second layer with the same name.
			m_layers.Add( _pLayerData ); 
			KsLayerListForm.GetInstance().AddLayer( _pLayerData ); 
		}

		//! @fn public KsMapLayerData FindLayer( string _pLayerName )
		//! レイヤー検索
		public KsMapLayerData FindLayer( string _pLayerName )
		{ 
			// Linear scan in list order, so with duplicate names the first match wins and later
			// duplicates cannot be found, moved or deleted by name. Returns null when no name
			// matches or the list is empty.
			foreach( KsMapLayerData l1 in m_layers ) {
				if ( l1.LayerName == _pLayerName ) {
					return l1; 
				}
			}
			return null; 
		}

		//! @fn public bool UpLayer( string _pLayerName )
		//! レイヤーのアップ
		public bool UpLayer( string _pLayerName )
		{ 
			// With one layer or none there is nowhere to move.
			if ( m_layers.Count <= 1 ) {
				return false; 
			}
			KsMapLayerData pLayer = FindLayer( _pLayerName ); 
			if ( pLayer == null ) {
				return false; 
			}
			// Example: with [A, B, C], moving B up gives index 0; B is removed to leave [A, C] and
			// reinserted at 0 to give [B, A, C]. The first layer gives -1 and stays where it is.
			int index = m_layers.IndexOf( pLayer ); 
			index--;			// アップなので
			if ( index < 0 ) {
				return false;				 
			}
			m_layers.Remove( pLayer ); 
			m_layers.Insert( index, pLayer ); 

			// レイヤーリストの順番の更新
			KsLayerListForm.GetInstance().Clear(); 
			// The form is refilled from m_layers so its order matches the new list order, and the
			// moved layer then becomes active.
			foreach( KsMapLayerData l1 in m_layers ) {
				KsLayerListForm.GetInstance().AddLayer( l1 ); 
			}	
			KsMapDataManager.GetInstance().ActiveLayer = pLayer; 
			return true; 
		}
		
		//! @fn public bool DownLayer( string _pLayerName )
		//! レイヤーのダウン
		public bool DownLayer( string _pLayerName )
		{ 
			if ( m_layers.Count <= 1 ) {
				return false; 
			}
			
			KsMapLayerData pLayer = FindLayer( _pLayerName ); 
			if ( pLayer == null ) {
				return false; 
			}
			// The index is taken before removal: with [A, B, C], moving B down gives 2; after
			// removal [A, C] has two items, so inserting at 2 appends and gives [A, C, B]. The
			// last layer gives Count and is refused.
			int index = m_layers.IndexOf( pLayer ); 
			index++;			// ダウンなので
			if ( index >= m_layers.Count ) {
				return false;				 
			}
			
			m_layers.Remove( pLayer ); 
			m_layers.Insert( index, pLayer ); 

			// レイヤーリストの順番の更新
			KsLayerListForm.GetInstance().Clear(); 
			foreach( KsMapLayerData l1 in m_layers ) {
				KsLayerListForm.GetInstance().AddLayer( l1 ); 
			}	
			KsMapDataManager.GetInstance().ActiveLayer = pLayer; 
			return true; 
		}

		//! @fn public bool DelLayer( string _pLayerName )
		//! レイヤーの削除
		public bool DelLayer( string _pLayerName )
		{
			// Returns false only when no layer has the given name.
			KsMapLayerData pLayer = FindLayer( _pLayerName ); 
			if ( pLayer == null ) {
				return false; 
			}
		
			//　削除したレイヤーがアクティブだった場合は別のレイヤーを
			//　アクティブにする
			bool bSelChange = false; 
			// Whether the deleted layer is active has to be checked before the form and the
			// manager are changed.
			if ( KsMapDataManager.GetInstance().ActiveLayer == pLayer ) {
				bSelChange = true; 
			}

			if ( m_layers.Count > 1 ) {
				
				// レイヤーリスト削除
				if ( KsLayerListForm.GetInstance() != null ) {
					KsLayerListForm.GetInstance().DeleteLayer( pLayer ); 
				}
				
				// アクティブブレイヤーの変更
				if ( bSelChange ) {
					// Picks the first layer in list order other than the deleted one, which is
					// still in m_layers at this point, so the loop has to skip it.
					foreach( KsMapLayerData l1 in m_layers ) {
						if ( l1 != KsMapDataManager.GetInstance().ActiveLayer ) {
							KsMapDataManager.GetInstance().ActiveLayer = l1; 
							break; 
						}
					}
				}
				else {
					KsMapLayerData l1 = KsMapDataManager.GetInstance().ActiveLayer; 
					KsMapDataManager.GetInstance().ActiveLayer = l1; 
				}
			}
			else {
				// レイヤーリストクリア
				if ( KsLayerListForm.GetInstance() != null ) {
					// Deleting the only layer leaves nothing to select, so the form is emptied and
					// the active layer becomes null.
					KsLayerListForm.GetInstance().Clear(); 
				}
				// アクティブブレイヤーを無し
				KsMapDataManager.GetInstance().ActiveLayer = null; 
			}

			// レイヤー削除
			m_layers.Remove( pLayer ); 
			return true; 
		}
		
		//! マップ名
		protected string m_mapName = String.Empty; 
		//! ファイル名
		protected string m_fileName = String.Empty; 
		//! レイヤーリスト
		protected ArrayList m_layers = new ArrayList();		// KsMapLayerData
		
		//! @class KsMapData
		//! マップデータクラス
		public KsMapData( )
		{
		}

		//! リソースの解放
		public void Dispose()
		{
		}
	}
}
