using System;

namespace SyumasGen {

    /// <summary>
    /// ランキングに使用するデータを保持するクラスです。
    /// </summary>
    class RankingData {

        /// <summary>
        /// 空のデータを作成します。
        /// </summary>
        public RankingData() {
        }

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="s">データファイルから読み込んだ文字列配列です。</param>
        public RankingData(string[] s) {
            // Fields are read in this fixed order. s needs at least 19 entries or indexing throws
            // IndexOutOfRangeException, and extra entries are ignored.
            int i = 0;
            Rank = Convert.ToInt32(s[i++]);
            // ?? turns a null string entry into an empty string. A null numeric entry becomes 0
            // and a null date DateTime.MinValue, while an empty string throws FormatException.
            Mark = Convert.ToString(s[i++] ?? "");
            DiffRank = Convert.ToInt32(s[i++]);
            RankStat = Convert.ToString(s[i++] ?? "");
            // Number and date conversions use the current culture, so the decimal separator and
            // date order in the file must match it.
            StartSec = Convert.ToSingle(s[i++]);
            LengthSec = Convert.ToSingle(s[i++]);
            VideoId = Convert.ToString(s[i++] ?? "");
            FileName = Convert.ToString(s[i++] ?? "");
            Title = Convert.ToString(s[i++] ?? "");
            Pts = Convert.ToDecimal(s[i++]);
            Mylist = Convert.ToDecimal(s[i++]);
            Play = Convert.ToDecimal(s[i++]);
            Author = Convert.ToString(s[i++] ?? "");
            Date = Convert.ToDateTime(s[i++]);
            Remarks = Convert.ToString(s[i++] ?? "");
            // Drawing shifts the whole ranking frame vertically by this value.
            FrameYOffset = Convert.ToInt32(s[i++]);
            PtsColor = Convert.ToString(s[i++] ?? "");
            MylistColor = Convert.ToString(s[i++] ?? "");
            PlayColor = Convert.ToString(s[i++] ?? "");
        }

        /// <summary>
        /// 順位です。
        /// </summary>
        public int Rank {get; set;}

        /// <summary>
        /// 順位識別コードです。
        /// </summary>
        public string Mark {get; set;}

        /// <summary>
        /// 順位変動値です。
        /// </summary>
        public int DiffRank {get; set;}

        /// <summary>
        /// 順位抑揚をトークンで表した際の文字列です。
        /// </summary>
        public string RankStat {get; set;}

        /// <summary>
        /// avs動画タイムライン上における切り出し開始秒です。
        /// </summary>
        public float StartSec {get; set;}

        /// <summary>
        /// avs動画タイムライン上における切り出す長さを秒で指定します。
        /// </summary>
        public float LengthSec {get; set;}

        /// <summary>
        /// ニコニコ動画で動画に割り当てられているID情報です。
        /// </summary>
        public string VideoId {get; set;}

        /// <summary>
        /// ニコニコ動画で動画を削除された場合、ファイル名に暫定的に表示される情報です。
        /// </summary>
        public string FileName {get; set;}

        /// <summary>
        /// 動画のタイトルです。
        /// </summary>
        public string Title {get; set;}

        /// <summary>
        /// ニコニコ動画で使われるポイントです。
        /// </summary>
        public decimal Pts {get; set;}

        /// <summary>
        /// マイリスト数です。
        /// </summary>
        public decimal Mylist {get; set;}

        /// <summary>
        /// 再生数です。
        /// </summary>
        public decimal Play {get; set;}

        /// <summary>
        /// 投稿者です。
        /// </summary>
        public string Author {get; set;}

        /// <summary>
        /// 投稿日です。
        /// </summary>
        public DateTime Date {get; set;}

        /// <summary>
        /// フェードインアウトの欄に表示する、備考の情報です。
        /// </summary>
        public string Remarks {get; set;}

        /// <summary>
        /// フレームを描画する場合、どれだけY軸方向にオフセットをかけるかを指定します。
        /// </summary>
        public int FrameYOffset { get; set; }

        /// <summary>
        /// pts情報での明示的な色です。
        /// </summary>
        public string PtsColor { get; set; }

        /// <summary>
        /// マイリスト数情報を表示する明示的な色です。
        /// </summary>
        public string MylistColor { get; set; }

        /// <summary>
        /// 再生情報での明示的な色です。
        /// </summary>
        public string PlayColor { get; set; }
    }
}
