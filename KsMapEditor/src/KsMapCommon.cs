/*
 * Declares an empty public map class whose constructor does no work.
 */
using KsAPI;
using KsMEAPI;
using GarvaRia;

namespace KsMapEditor
{
	//! @class KsMapCommon
	//! マップ共通クラス
	public class KsMapCommon
	{
		public KsMapCommon()
		{
		}
	}
}
