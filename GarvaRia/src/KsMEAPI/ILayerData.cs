/*
 * Read-only view of one map layer passed to plugins: the layer name, the image name, the size of
 * one cell, and the map size counted in cells.
 */
using System.Drawing;

namespace KsMEAPI
{
	/// <summary>
	/// プラグインに渡すマップレイヤーデータ
	/// </summary>
	public interface ILayerData
	{
		/// <summary>レイヤー名</summary>
		string LayerName
		{
			get;
		}

		/// <summary>画像データ</summary>
		string ImageName
		{
			get;
		}

		/// <summary>１セルのサイズ</summary>
		Size GridSize
		{
			get;
		}

		/// <summary>マップサイズ(セル数)</summary>
		Size MapSize
		{
			get;
		}
	}
}
