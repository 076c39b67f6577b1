/*
 * Holds the map being edited, its active layer and the chip block picked for copying, and pushes
 * changes out to the editor windows. CreateInstance must run first, since GetInstance returns null
 * until then. Setting MapData rebuilds the layer list window and then goes through ActiveLayer.
 * That setter hands the layer to each existing window's MapLayerData and selects it in the layer
 * list, skipping any window not yet created.
 */
namespace KsMapEditor
{
    //! @class KsMapDataManager
    //! 編集中のマップデータと選択中のチップを管理するクラス
    public class KsMapDataManager
    {
        // シングルトンオブジェクト
        private static KsMapDataManager s_pInstance = null;

        //! マップデータ
        private KsMapData m_pMapData = new KsMapData();
        //! アクティブレイヤー
        private KsMapLayerData m_pActiveLayer = null;
        //! コピーチップ
        private KsMapChipData[,] m_pCopyChips = new KsMapChipData[KsMapLayerData.MapChipNumXMax, KsMapLayerData.MapChipNumYMax];
        //! コピーチップ数
        private int m_nCopyChipNumX = 0;
        private int m_nCopyChipNumY = 0;

        /// <summary>
        /// The object is created only on the first call, and later calls return the same one.
        /// </summary>
        public static KsMapDataManager CreateInstance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new KsMapDataManager();
            }
            return s_pInstance;
        }

        public static KsMapDataManager GetInstance()
        {
            return s_pInstance;
        }

        //! 編集中のマップデータ
        //! 設定するとレイヤーリストを作り直し、最初のレイヤーをアクティブにする
        public KsMapData MapData
        {
            get { return m_pMapData; }
            set
            {
                m_pMapData = value;
                KsLayerListForm pLayerList = KsLayerListForm.GetInstance();
                if (pLayerList != null)
                {
                    pLayerList.Clear();
                    foreach (KsMapLayerData pLayer in m_pMapData.Layers)
                    {
                        pLayerList.AddLayer(pLayer);
                    }
                }
                // A map with no layers leaves the active layer null, and that null is still passed
                // on to every window.
                ActiveLayer = (m_pMapData.Layers.Count > 0) ? (KsMapLayerData)m_pMapData.Layers[0] : null;
            }
        }

        //! アクティブレイヤー
        //! 設定すると各ウインドウに渡す
        public KsMapLayerData ActiveLayer
        {
            get { return m_pActiveLayer; }
            set
            {
                m_pActiveLayer = value;
                if (KsMainForm.GetInstance() != null)
                {
                    KsMainForm.GetInstance().MapLayerData = value;
                }
                if (KsChipForm.GetInstance() != null)
                {
                    KsChipForm.GetInstance().MapLayerData = value;
                }
                if (KsPropertyForm.GetInstance() != null)
                {
                    KsPropertyForm.GetInstance().MapLayerData = value;
                }
                if (KsMiniMapForm.GetInstance() != null)
                {
                    KsMiniMapForm.GetInstance().MapLayerData = value;
                }
                if (KsLayerListForm.GetInstance() != null)
                {
                    KsLayerListForm.GetInstance().SelectLayer(value);
                }
            }
        }

        //! 選択したチップの数(X)
        public int CopyChipNumX
        {
            get { return m_nCopyChipNumX; }
            set { m_nCopyChipNumX = value; }
        }

        //! 選択したチップの数(Y)
        public int CopyChipNumY
        {
            get { return m_nCopyChipNumY; }
            set { m_nCopyChipNumY = value; }
        }

        //! @fn public KsMapChipData GetCopyChip( int x, int y )
        //! 選択したチップを返す(未選択はチップ無し)
        public KsMapChipData GetCopyChip(int x, int y)
        {
            // An empty slot is filled with a new chip whose Chip is -1. Reading outside the
            // selected block therefore gives "no chip" rather than null, while indices outside the
            // array bounds throw.
            if (m_pCopyChips[x, y] == null)
            {
                m_pCopyChips[x, y] = new KsMapChipData();
            }
            return m_pCopyChips[x, y];
        }
    }
}
