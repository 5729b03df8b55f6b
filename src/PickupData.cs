/*
 * Holds one pickup entry parsed from ten strings in fixed order: number, start and length in
 * seconds, ID, title, author, date and three remarks. Numeric and date fields throw on unparsable
 * text and become zero or DateTime.MinValue on null. String fields turn null into an empty string.
 */
using System;

namespace SyumasGen {

    /// <summary>
    /// ランキングに使用するデータを保持するクラスです。
    /// </summary>
    class PickupData {
        /// <summary>
        /// There are three fixed slots, so an index outside 0–2 throws in GetRemarks and
        /// SetRemarks. ImageGen reads each slot and writes a text image only for non-empty ones.
        /// </summary>
        private string[] _remarks = new string[3];

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="s">データファイルから読み込んだ文字列配列です。</param>
        public PickupData(string[] s) {
            int i = 0;
            Number = Convert.ToInt32(s[i++]);
            // Seconds are parsed with the current culture's number format.
            StartSec = Convert.ToSingle(s[i++]);
            LengthSec = Convert.ToSingle(s[i++]);
            VideoId = Convert.ToString(s[i++] ?? "");
            Title = Convert.ToString(s[i++] ?? "");
            Author = Convert.ToString(s[i++] ?? "");
            Date = Convert.ToDateTime(s[i++]);
            SetRemarks(0, Convert.ToString(s[i++] ?? ""));
            SetRemarks(1, Convert.ToString(s[i++] ?? ""));
            SetRemarks(2, Convert.ToString(s[i++] ?? ""));
        }

        /// <summary>
        /// 番号です。
        /// </summary>
        public int Number {get; set;}

        /// <summary>
        /// avs動画タイムライン上における切り出し開始秒です。
        /// </summary>
        public float StartSec { get; set; }

        /// <summary>
        /// avs動画タイムライン上における切り出す長さを秒で指定します。
        /// </summary>
        public float LengthSec { get; set; }

        /// <summary>
        /// ニコニコ動画で動画に割り当てられているID情報です。
        /// </summary>
        public string VideoId { get; set; }

        /// <summary>
        /// 動画のタイトルです。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 投稿者です。
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// 投稿日です。
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// フェードインアウトの欄に表示する、備考の情報です。
        /// </summary>
        public string GetRemarks(int i) { return _remarks[i]; }

        /// <summary>
        /// フェードインアウトの欄に表示する、備考の情報です。
        /// </summary>
        public void SetRemarks(int i, string s) { _remarks[i] = s; }
    }
}
