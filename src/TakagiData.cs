namespace SyumasGen
{
	/// <summary>
	/// 高木ランキングカットインの情報を保持します。
	/// </summary>
	internal class TakagiData
	{
		/// <summary>
		/// フレーム識別子を取得または設定します。
		/// </summary>
		public string Mark { get; set; }
		/// <summary>
		/// 週（第〇〇週）を取得または設定します。
		/// </summary>
		public string Week { get; set; }
		/// <summary>
		/// 順位（第〇位）を取得または設定します。
		/// </summary>
		public string Rank { get; set; }
		/// <summary>
		/// 週間pt（〇〇pts）を取得または設定します。
		/// </summary>
		public decimal Pts { get; set; }
		/// <summary>
		/// 順位変動（前週比(+|-|±)〇〇）を取得または設定します。
		/// </summary>
		public string Diff { get; set; }
	}
}
