namespace app
{
	/// <summary>
	/// 窗口大小调整方式类型
	/// </summary>
	public enum EBestFitScheme
	{
		/// <summary>
		/// 并不自动调整
		/// </summary>
		eNever= 1,

		/// <summary>
		/// 仅在窗口第一次打开时自动调整
		/// </summary>
		eWhenFirstOpen = 2,

		/// <summary>
		/// 每次打开窗口都会自动调整
		/// </summary>
		eWhenEveryOpen = 3,
	}
}
