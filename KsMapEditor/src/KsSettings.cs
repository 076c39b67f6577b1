using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace KsMapEditor
{
    #region ウインドウセッテイング

    /// <summary>
    /// Defaults shared by the main and chip windows: grid shown, yellow grid pen, red selection pen
    /// and a grey (160,160,160) selection brush at alpha 128. The setters swap the whole object,
    /// while the options panel and the flattened KsSettings properties change the existing Pen in
    /// place.
    /// </summary>
    public class KsWindowSetting
    {
        #region プロパティ

        protected bool m_bGridShow = true;
        public bool GridShow
        {
            get
            {
                return m_bGridShow;
            }
            set
            {
                m_bGridShow = value;
            }
        }

        protected Pen m_pGridPen = new Pen(Color.Yellow);
        public Pen GridPen
        {
            get
            {
                return m_pGridPen;
            }
            set
            {
                m_pGridPen = value;
            }
        }

        protected Pen m_pSelectPen = new Pen(Color.Red);
        public Pen SelectPen
        {
            get
            {
                return m_pSelectPen;
            }
            set
            {
                m_pSelectPen = value;
            }
        }

        protected SolidBrush m_pSelectBrush = new SolidBrush(Color.FromArgb(128, 160, 160, 160));
        public SolidBrush SelectBrush
        {
            get
            {
                return m_pSelectBrush;
            }
            set
            {
                m_pSelectBrush = value;
            }
        } 
        #endregion
    }
    #endregion

    #region メインウインドウセッテイング

    public class KsMainWindowSetting : KsWindowSetting
    {
        #region プロパティ

        /// <summary>
        /// Steel-blue RGB with alpha 0; when the options panel saves a new colour it keeps this
        /// alpha.
        /// </summary>
        protected SolidBrush m_pClearBrush = new SolidBrush( Color.FromArgb( 0, 70, 130, 180 ) );
        public SolidBrush ClearBrush
        {
            get
            {
                return m_pClearBrush;
            }
            set
            {
                m_pClearBrush = value;
            }
        }
        #endregion
    }
    #endregion

    #region チップイメージウインドウセッテイング

    /// <summary>
    /// Adds nothing, but gives the chip window its own Pen and brush objects, separate from the
    /// main window's.
    /// </summary>
    public class KsChipWindowSetting : KsWindowSetting
    {
    }
    #endregion

    #region KsEditor設定

    [Serializable()]
    public class KsSettings
    {
        [NonSerialized()]
        private static KsSettings s_pInstance = null;
        /// <summary>
        /// Created on first read; the load methods assign a freshly deserialized object here,
        /// replacing the old one.
        /// </summary>
        [XmlIgnore()]
        public static KsSettings Instance
        {
            get
            {
                if (s_pInstance == null)
                {
                    s_pInstance = new KsSettings();
                }
                return s_pInstance;
            }
            set
            {
                s_pInstance = value;
            }
        }

        /// <summary>
        /// XmlSerializer builds KsSettings through its parameterless constructor, so these defaults
        /// apply first and any value missing from the XML keeps them; the object-valued accessors
        /// below are XmlIgnore and reach the XML only through the flattened properties.
        /// </summary>
        private KsMainWindowSetting m_pMainWndSetting = new KsMainWindowSetting();
        private KsChipWindowSetting m_pChipWndSetting = new KsChipWindowSetting();
        /// <summary>
        /// Default 32; UndoRedoBufferSize stores any int without a range check.
        /// </summary>
        private int m_nUndoRedoBufferSize = 32;

        #region アクセスメソッド
        // メインウインドウ設定
        [XmlIgnore()]
        public KsMainWindowSetting MainWindowSetting
        {
            get
            {
                return m_pMainWndSetting;
            }
        }

        // チップ設定
        [XmlIgnore()]
        public KsChipWindowSetting ChipWindowSetting
        {
            get
            {
                return m_pChipWndSetting;
            }
        }

        #endregion

        // グリッドペンのスタイル
        public System.Drawing.Drawing2D.DashStyle MainWndGridPenDashStyle
        {
            get
            {
                return m_pMainWndSetting.GridPen.DashStyle;
            }
            set
            {
                m_pMainWndSetting.GridPen.DashStyle = value;
            }
        }

        // グリッドペンカラー
        public int MainWndGridPenColor
        {
            get
            {
                // Stored as a signed ARGB int: yellow, 0xFFFFFF00, becomes -256, and
                // Color.FromArgb(-256) in the setter restores it with its alpha.
                return m_pMainWndSetting.GridPen.Color.ToArgb();
            }
            set
            {
                m_pMainWndSetting.GridPen.Color = Color.FromArgb( value );
            }
        }

        // 選択ペンのスタイル
        public System.Drawing.Drawing2D.DashStyle MainWndSelectPenDashStyle
        {
            get
            {
                return m_pMainWndSetting.SelectPen.DashStyle;
            }
            set
            {
                m_pMainWndSetting.SelectPen.DashStyle = value;
            }
        }

        // 選択ペンカラー
        public int MainWndSelectPenColor
        {
            get
            {
                return m_pMainWndSetting.SelectPen.Color.ToArgb();
            }
            set
            {
                m_pMainWndSetting.SelectPen.Color = Color.FromArgb( value );
            }
        }

        // グリッド表示
        public bool MainWndGridShow
        {
            get
            {
                return m_pMainWndSetting.GridShow;
            }
            set
            {
                m_pMainWndSetting.GridShow = value;
            }
        }

        // グリッドペンのスタイル
        public System.Drawing.Drawing2D.DashStyle ChipWndGridPenDashStyle
        {
            get
            {
                return m_pChipWndSetting.GridPen.DashStyle;
            }
            set
            {
                m_pChipWndSetting.GridPen.DashStyle = value;
            }
        }

        // グリッドペンカラー
        public int ChipWndGridPenColor
        {
            get
            {
                return m_pChipWndSetting.GridPen.Color.ToArgb();
            }
            set
            {
                m_pChipWndSetting.GridPen.Color = Color.FromArgb( value );
            }
        }

        // 選択ペンのスタイル
        public System.Drawing.Drawing2D.DashStyle ChipWndSelectPenDashStyle
        {
            get
            {
                return m_pChipWndSetting.SelectPen.DashStyle;
            }
            set
            {
                m_pChipWndSetting.SelectPen.DashStyle = value;
            }
        }

        // 選択ペンカラー
        public int ChipWndSelectPenColor
        {
            get
            {
                return m_pChipWndSetting.SelectPen.Color.ToArgb();
            }
            set
            {
                m_pChipWndSetting.SelectPen.Color = Color.FromArgb( value );
            }
        }

        // グリッド表示
        public bool ChipWndGridShow
        {
            get
            {
                return m_pChipWndSetting.GridShow;
            }
            set
            {
                m_pChipWndSetting.GridShow = value;
            }
        }

        // UndoRedoバッファーのサイズ
        public int UndoRedoBufferSize
        {
            get
            {
                return m_nUndoRedoBufferSize;
            }
            set
            {
                m_nUndoRedoBufferSize = value;
            }
        }

        #region XmlIO

        /// <summary>
        ///  Xmlファイルからデータを読み込みます
        /// </summary>
        public static bool LoadFromXmlFile()
        {
            // Returns false and leaves Instance unchanged when the file is missing or
            // XmlSerializer rejects its content, since it reports parse errors as
            // InvalidOperationException; the finally closes the stream before that return, and
            // other errors, such as an unreadable file, propagate.
            string pPath = GetSettingPath();
            if (!File.Exists(pPath))
            {
                return false;
            }

            FileStream pStream = new FileStream(pPath, FileMode.Open, FileAccess.Read );
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));
            Object pObj = null;
            try
            {
                pObj = pFormatter.Deserialize( pStream );
            }
            catch (InvalidOperationException)
            {
                // 読めない設定ファイルは使わず、既定の設定のままにする(終了時に書き直される)
                return false;
            }
            finally
            {
                pStream.Close();
            }

            Instance = (KsSettings)pObj;

            return true;
        }

        /// <summary>
        ///  Xmlファイルへデータを保存します
        /// </summary>
        public static bool SaveToXmlFile()
        {
            // FileMode.Create overwrites any existing file; the method returns true whenever it
            // returns, and failures come out as exceptions.
            string pPath = GetSettingPath();
            FileStream pStream = new FileStream( pPath, FileMode.Create, FileAccess.Write );
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));
            pFormatter.Serialize( pStream, Instance );
            pStream.Close();

            return true;
        }
        #endregion

        #region ファイルバイナリIO

        /// <summary>
        ///  ファイルのへデータを読み込みます
        /// </summary>
        public static bool LoadFromBinaryFile()
        {
            // Reads the same .config path with the same XmlSerializer as LoadFromXmlFile, but
            // without catching InvalidOperationException, so malformed content throws instead of
            // returning false.
            string pPath = GetSettingPath();
            if (!File.Exists(pPath))
            {
                return false;
            }

            FileStream pStream = new FileStream( pPath, FileMode.Open, FileAccess.Read );
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));
            Object pObj = null;
            try
            {
                pObj = pFormatter.Deserialize( pStream );
            }
            finally
            {
                pStream.Close();
            }

            Instance = (KsSettings)pObj;

            return true;
        }

        /// <summary>
        ///  ファイルへデータを保存します
        /// </summary>
        public static bool SaveToBinaryFile()
        {
            // Writes the same XML to the same file as SaveToXmlFile.
            string pPath = GetSettingPath();
            FileStream pStream = new FileStream( pPath, FileMode.Create, FileAccess.Write );
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));
            pFormatter.Serialize( pStream, Instance );
            pStream.Close();

            return true;
        }
        #endregion

        #region レジストリバイナリIO

        /// <summary>
        ///  レジストリからデータを読み込みます
        /// </summary>
        public static bool LoadFromRegistry()
        {
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));

            // The key is created if absent; its unnamed default value holds the serialized XML
            // bytes, and GetValue gives null when it was never written, so the method returns
            // false, while a value of another registry type makes the Byte[] cast throw.
            RegistryKey pKey = GetSettingRegistry();
            Byte[] pbtBuf = (Byte[])pKey.GetValue("");
            if (pbtBuf == null)
            {
                pKey.Close();
                return false;
            }
            MemoryStream pStream = new MemoryStream(pbtBuf, false );
            try
            {
                // A deserialization failure propagates after the finally closes both stream and
                // key, leaving Instance unchanged.
                Instance = (KsSettings)pFormatter.Deserialize(pStream);
            }
            finally
            {
                pStream.Close();
                pKey.Close();
            }

            return true;
        }

        /// <summary>
        ///  レジストリへデータを保存します
        /// </summary>
        public static bool SaveToRegistry()
        {
            MemoryStream pStream = new MemoryStream();
            XmlSerializer pFormatter = new XmlSerializer(typeof(KsSettings));
            pFormatter.Serialize(pStream, Instance);

            RegistryKey pKey = GetSettingRegistry();
            // A byte array is stored as a binary registry value in the key's unnamed default slot,
            // where LoadFromRegistry reads it.
            pKey.SetValue("", pStream.ToArray());
            pStream.Close();

            pKey.Close();

            return true;
        }
        #endregion

        /// <summary>
        /// パスの取得
        /// </summary>
        private static string GetSettingPath()
        {
            // With ProductName X the file is StartupPath\X.config; the XML and the so-called
            // binary load and save methods all use this one path.
            return Application.StartupPath + @"\" + Application.ProductName + ".config";
        }

        /// <summary>
        /// レジストリキーの取得
        /// </summary>
        private static RegistryKey GetSettingRegistry()
        {
            // Opens HKEY_CURRENT_USER\Software\CompanyName\ProductName for writing, creating it if
            // missing; callers close the returned key.
            return Registry.CurrentUser.CreateSubKey("Software\\" + Application.CompanyName + "\\" + Application.ProductName);
        }
    }
    #endregion
}
