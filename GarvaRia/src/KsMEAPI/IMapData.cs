/*
 * Read-only map view for plugins: a name plus an untyped ArrayList of layers, documented as
 * ILayerData, so callers must cast each entry.
 */
using System.Collections;

namespace KsMEAPI
{
	/// <summary>
	/// プラグインに渡すマップデータ
	/// </summary>
	public interface IMapData
	{
		/// <summary>マップ名</summary>
		string MapName
		{
			get;
		}

		/// <summary>レイヤーのリスト(ILayerData)</summary>
		ArrayList Layers
		{
			get;
		}
	}
}
