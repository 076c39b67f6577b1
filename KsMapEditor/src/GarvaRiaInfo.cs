/*
 * Scans a folder for assembly files and records each public, non-abstract class that implements
 * IPlugin as a pair of file path and full type name. CreateInstance later loads the assembly again
 * from that path, creates the class by name and passes the host to Initialize. A missing folder
 * throws ApplicationException; a file or plugin that fails to load shows its message in a message
 * box and is skipped.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using GarvaRia;

#region 名前空間
namespace KsMapEditor
{
    #region GarvaRiaInfoクラス
    /// <summary>
    /// プラグイン情報
    /// </summary>
    public class GarvaRiaInfo
    {
        string m_location;
        string m_className;

        internal GarvaRiaInfo(string path, string className)
        {
            m_location = path;
            m_className = className;
        }

        /// <summary>
        /// プラグインファイルへのパス
        /// </summary>
        public String Location
        {
            get { return m_location; }
        }

        /// <summary>
        /// プラグインクラス名
        /// </summary>
        public String ClassName
        {
            get { return m_className; }
        }

        /// <summary>
        /// プラグインを見つける
        /// </summary>
        /// <param name="_pluginDir"> プラグインパス </param>
        /// <param name="_extension"> 拡張子 </param>
        /// <returns></returns>
        public static GarvaRiaInfo[] FindPlugins(string _pluginDir, string _extension)
        {
            ArrayList buf = new ArrayList();
            // The interface is matched through GetInterface by its full name, not by comparing
            // Type objects.
            string pluginName = typeof(IPlugin).FullName;

            if (!Directory.Exists(_pluginDir))
            {
                throw new ApplicationException("プラグインフォルダ\"" + _pluginDir + "\"が見つかりませんでした。");
            }

            // _extension is used as the GetFiles search pattern, so it needs a wildcard such as
            // "*.dll" to match more than one exact file name.
            string[] files = Directory.GetFiles(_pluginDir, _extension);

            foreach (string file in files)
            {
                // GetTypes runs before any Add, so a file that throws adds no entries, and the
                // loop goes on to the next file.
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsClass && type.IsPublic && !type.IsAbstract && type.GetInterface(pluginName) != null)
                        {
                            buf.Add(new GarvaRiaInfo(file, type.FullName));
                        }

                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            // Returns an empty array when nothing matches.
            return (GarvaRiaInfo[])buf.ToArray(typeof(GarvaRiaInfo));
        }

        /// <summary>
        /// プラグインのインスタンスを作成する
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public IPlugin CreateInstance(IPluginHost host)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(Location);
                // If the class can't be created, the Initialize call fails and is caught, so
                // callers must check for a null return.
                IPlugin plugin = (IPlugin)assembly.CreateInstance(ClassName);
                plugin.Initialize(host);
                return plugin;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
    }
    #endregion


}
#endregion
