/*
 * Sample plugin that writes the current map as UTF-8 text when the host exports to a .txt file.
 * Initialize calls the base first and then subscribes to ExportedFile on _host. The map name goes
 * on the first line, followed by one tab-separated line per layer.
 */
using System.IO;
using System.Text;
using GarvaRia;
using KsMEAPI;

namespace KsTextExporter
{
	/// <summary>
	/// GarvaRiaのサンプル: マップをテキストファイルに出力するプラグイン
	/// </summary>
	public class KsTextExporter : GarvaRiaBase
	{
		public override string Name
		{
			get { return "テキスト出力"; }
		}

		public override string Type
		{
			get { return "Expoter"; }
		}

		public override string Description
		{
			get { return "マップ名と各レイヤーの情報をテキストで出力します。"; }
		}

		public override string FileKind
		{
			get { return "テキスト"; }
		}

		public override string Filter
		{
			get { return "|テキスト(*.txt)|*.txt"; }
		}

		/// <summary>
		/// プラグイン初期化: ホストの保存イベントを受け取る
		/// </summary>
		public override void Initialize(IPluginHost host)
		{
			base.Initialize(host);
			_host.ExportedFile += new ExportedFileEventHandler(OnExportedFile);
		}

		/// <summary>
		/// .txt が指定された時にマップをテキストで書き出す
		/// </summary>
		private void OnExportedFile(object sender, ExportedFileEventArgs e)
		{
			// The extension check ignores case, so "MAP.TXT" is handled too. Any other extension
			// returns without writing.
			if (Path.GetExtension(e.FileName).ToLower() != ".txt")
			{
				return;
			}
			IMapData pMapData = _host.MapData;
			// Passing false overwrites an existing file instead of appending.
			using (StreamWriter pWriter = new StreamWriter(e.FileName, false, Encoding.UTF8))
			{
				pWriter.WriteLine(pMapData.MapName);
				foreach (ILayerData pLayer in pMapData.Layers)
				{
					// Fields are the layer name, image name, grid width x height and map width x
					// height, e.g. a 64 by 32 cell map with 8 pixel tiles ends in "8x8" then
					// "64x32".
					pWriter.WriteLine("{0}\t{1}\t{2}x{3}\t{4}x{5}", pLayer.LayerName, pLayer.ImageName,
						pLayer.GridSize.Width, pLayer.GridSize.Height, pLayer.MapSize.Width, pLayer.MapSize.Height);
				}
			}
		}
	}
}
