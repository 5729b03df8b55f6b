/*
 * Holds one summary row built from four strings: a name, this week's value, the difference from
 * last week, and a new-video count.
 */
using System;

namespace SyumasGen {

    /// <summary>
    /// ランキングに使用するデータを保持するクラスです。
    /// </summary>
    class SummaryData {

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="s">データファイルから読み込んだ文字列配列です。</param>
        public SummaryData(string[] s) {
            int i = 0;
            Name = Convert.ToString(s[i++] ?? "");
            ThisWeek = Convert.ToDecimal(s[i++]);
            // The numbers parse as decimal, and null becomes 0. Fractions are kept until
            // ImageSummary formats them without decimals, e.g. 2.6 shows as ▲3.
            LastWeekDiff = Convert.ToDecimal(s[i++]);
            NewVideos = Convert.ToDecimal(s[i++]);
        }

        /// <summary>
        /// 数値の名前です。過去週別ランキングなら「今回」、イベント集計なら「参加」、出演回数集計なら「アイドル名」になります。
        /// </summary>
        public string Name {get; set;}

        /// <summary>
        /// 数値です。過去週別ランキングなら「param1」、イベント集計なら「param3」、出演回数集計なら「回数」に該当します。
        /// </summary>
        public decimal ThisWeek {get; set;}

        /// <summary>
        /// 数値です。過去週別ランキングなら「param2」、イベント集計なら「param3」、出演回数集計なら「回数」に該当します。
        /// </summary>
        public decimal LastWeekDiff {get; set;}

        /// <summary>
        /// 数値です。過去週別ランキングなら「param3」になります。
        /// </summary>
        public decimal NewVideos {get; set;}
    }
}
