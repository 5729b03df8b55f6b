/*
 * Holds one cut-in row built from six strings in fixed order: mark, week, rank, points, difference
 * and remarks.
 */
using System;

namespace SyumasGen {

    /// <summary>
    /// ランキングに使用するデータを保持するクラスです。
    /// </summary>
    class CutInData {

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="s">データファイルから読み込んだ文字列配列です。</param>
        public CutInData(string[] s) {
            int i = 0;
            Mark = Convert.ToString(s[i++] ?? "");
            Week = Convert.ToString(s[i++] ?? "");
            Rank = Convert.ToString(s[i++] ?? "");
            // Pts is the only parsed field. A non-numeric fourth string throws FormatException,
            // and a null one becomes 0.
            Pts = Convert.ToDecimal(s[i++]);
            Diff = Convert.ToString(s[i++] ?? "");
            Remarks = Convert.ToString(s[i++] ?? "");
        }

        public string Mark { get; set; }

        public string Week { get; set; }

        public string Rank { get; set; }

        public decimal Pts { get; set; }

        public string Diff { get; set; }

        public string Remarks { get; set; }

    }
}
