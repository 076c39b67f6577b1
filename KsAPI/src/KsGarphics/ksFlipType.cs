namespace KsAPI.KsGarphics
{
	/// <summary>
	/// 反転の種類
	/// </summary>
	public enum ksFlipType
	{
		/// <summary>反転なし</summary>
		FlipNone,
		/// <summary>上下反転</summary>
		FlipX,
		/// <summary>左右反転</summary>
		FlipY,
		/// <summary>上下左右反転</summary>
		FlipXY,
	}
}
