using System;

namespace SyumasGen {

    /// <summary>
    /// ランキングに使用するデータを保持するクラスです。
    /// </summary>
    class JogaiData {

        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="s">データファイルから読み込んだ文字列配列です。</param>
        public JogaiData(string[] s) {
            // Columns are read in fixed order, and s needs at least eight entries. Reordering
            // these lines changes which column fills which property.
            int i = 0;
            Category = Convert.ToString(s[i++] ?? "");
            Title = Convert.ToString(s[i++] ?? "");
            // Null numeric entries become 0 and a null date becomes DateTime.MinValue. Text that
            // does not parse throws FormatException.
            Pts = Convert.ToDecimal(s[i++]);
            Mylist = Convert.ToDecimal(s[i++]);
            Play = Convert.ToDecimal(s[i++]);
            Author = Convert.ToString(s[i++] ?? "");
            VideoId = Convert.ToString(s[i++] ?? "");
            Date = Convert.ToDateTime(s[i++]);
        }

        /// <summary>
        /// 除外内容（「時間超過」など）を表す分類情報です。
        /// </summary>
        public string Category { get; set; }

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
        /// ニコニコ動画で動画に割り当てられているID情報です。
        /// </summary>
        public string VideoId {get; set;}

        /// <summary>
        /// 投稿日です。
        /// </summary>
        public DateTime Date {get; set;}
    }
}
