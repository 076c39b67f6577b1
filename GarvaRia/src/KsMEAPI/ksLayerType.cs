namespace KsMEAPI
{
	/// <summary>
	/// レイヤーのタイプ
	/// </summary>
	public enum ksLayerType
	{
		/// <summary>通常のチップレイヤー</summary>
		Normal = 0,
	}
}
