/*
 * Keeps one shared plugin host for the process. It finds plugin DLLs in a plugins folder beside
 * the executable and creates each one with itself as host. Its ImportFile and ExportFile raise the
 * ImportedFile and ExportedFile events to subscribers. CreateInstance(Form) sets the main form and
 * loads plugins. The parameterless CreateInstance and GetInstance only hand out the shared object,
 * and GetInstance returns null before any CreateInstance call and after DestroyInstance. Plugins
 * reach the editor's map through MapData, which forwards to the KsMapDataManager singleton.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using GarvaRia;
using KsMEAPI;
using System.IO;

namespace KsMapEditor
{
    public class GarvaRiaManager : IPluginHost, IDisposable
    {
        // シングルトンオブジェクト
        private static GarvaRiaManager s_pInstance = null;
        
        #region public static

        /// <summary>
        /// Folder name joined to Application.StartupPath by PluginDirectory.
        /// </summary>
        private static readonly string pluginDirectoryName = "plugins";

        /// <summary>
        /// Creates the shared instance on first use, then on every call replaces MainForm and
        /// reruns LoadPlugins, so a second call rebuilds the Plugins array.
        /// </summary>
        public static GarvaRiaManager CreateInstance(Form pForm)
        {
            if (s_pInstance == null)
            {
                s_pInstance = new GarvaRiaManager();
            }

            s_pInstance.MainForm = pForm;
            s_pInstance.LoadPlugins();

            return s_pInstance;
        }

        /// <summary>
        /// Returns the shared instance, creating it if needed, without setting MainForm or loading
        /// plugins; Plugins stays null until a LoadPlugins call succeeds.
        /// </summary>
        public static GarvaRiaManager CreateInstance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new GarvaRiaManager();
            }

            return s_pInstance;
        }

        /// <summary>
        /// Disposes and drops the instance; GetInstance returns null until a CreateInstance call
        /// builds a new one.
        /// </summary>
        public static void DestroyInstance()
        {
            if (s_pInstance != null)
            {
                s_pInstance.Dispose();
                s_pInstance = null;
            }
        }

        public static GarvaRiaManager GetInstance()
        {
            return s_pInstance;
        }

        #endregion

        #region イベント定義

        /// <summary>
        /// Backing delegate for ImportedFile; the explicit add/remove accessors combine into and
        /// remove from it, and OnImportedFile invokes it.
        /// </summary>
        private ImportedFileEventHandler ImportedFileEvent;
        public event ImportedFileEventHandler ImportedFile
        {
            add
            {
                this.ImportedFileEvent += value;
            }
            remove
            {
                this.ImportedFileEvent -= value;
            }
        }

        private ExportedFileEventHandler ExportedFileEvent;
        public event ExportedFileEventHandler ExportedFile
        {
            add
            {
                this.ExportedFileEvent += value;
            }
            remove
            {
                this.ExportedFileEvent -= value;
            }
        }

        #endregion

        #region public property

        private IPlugin[] m_plugins;
        public IPlugin[] Plugins
        {
            get
            {
                return m_plugins;
            }
        }

        private Form m_pMainForm;
        public Form MainForm
        {
            get
            {
                return m_pMainForm;
            }
            set
            {
                m_pMainForm = value;
            }
        }

        /// <summary>
        /// Reads give null and writes are ignored while KsMapDataManager has no instance; the
        /// setter casts to KsMapData, so an IMapData of another type throws InvalidCastException.
        /// </summary>
        public KsMEAPI.IMapData MapData
        {
            get
            {
                if (KsMapDataManager.GetInstance() == null)
                    return null;

                return KsMapDataManager.GetInstance().MapData;
            }
            set
            {
                if (KsMapDataManager.GetInstance() == null)
                    return;

                KsMapDataManager.GetInstance().MapData = (KsMapData)value;
            }
        }

        public string PluginDirectory
        {
            get
            {
                return Path.Combine(Application.StartupPath, pluginDirectoryName);
            }
        }

        #endregion

        #region IPluginHost メンバー


        /// <summary>
        /// Raises ImportedFile synchronously and returns true, including when nobody is subscribed;
        /// if a handler throws, the handlers after it in the invocation list are skipped, an error
        /// box is shown and false is returned.
        /// </summary>
        public bool ImportFile(string fileName)
        {
            try
            {
                ImportedFileEventArgs pArgs = new ImportedFileEventArgs( fileName );

                OnImportedFile( pArgs );
            }
            catch
            {
                MessageBox.Show("プラグインでエラーが発生しました。");
                return false;
            }

            return true;
        }

        private void OnImportedFile(ImportedFileEventArgs e)
        {
            if (ImportedFileEvent != null)
            {
                ImportedFileEvent(this, e);
            }
        }

        /// <summary>
        /// Same contract as ImportFile for ExportedFile; only the error box differs, adding a title
        /// and a stop icon.
        /// </summary>
        public bool ExportFile(string fileName)
        {
            try
            {
                ExportedFileEventArgs pArgs = new ExportedFileEventArgs( fileName );

                OnExportedFile(pArgs);
            }
            catch
            {
                MessageBox.Show("プラグインでエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        private void OnExportedFile(ExportedFileEventArgs e)
        {
            if (ExportedFileEvent != null)
            {
                ExportedFileEvent(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Scans PluginDirectory for *.dll files, keeps each non-null plugin object that
        /// GarvaRiaInfo creates with this manager as host, and stores them as a typed array; any
        /// exception shows its message and leaves m_plugins as it was, null if no load has
        /// succeeded.
        /// </summary>
        public void LoadPlugins()
        {
            try
            {
                KsMapEditor.GarvaRiaInfo[] pPluginInfos = KsMapEditor.GarvaRiaInfo.FindPlugins( PluginDirectory, "*.dll" );

                ArrayList pPlugins = new ArrayList();

                foreach(KsMapEditor.GarvaRiaInfo pInfo in pPluginInfos)
                {
                    IPlugin pPlugin = pInfo.CreateInstance(this);
                    if (pPlugin == null)
                        continue;

                    pPlugins.Add( pPlugin );
                }

                m_plugins = (IPlugin[])pPlugins.ToArray(typeof(IPlugin));
            }
            catch(Exception pExcep)
            {
                MessageBox.Show(pExcep.Message);
            }
        }


        #region IDisposable メンバー

        /// <summary>
        /// Releases nothing; DestroyInstance calls it before dropping the instance.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
