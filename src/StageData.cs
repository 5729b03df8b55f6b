/*
 * Parses one stage row from cell strings in a fixed column order: name, solo count and colour,
 * pair count and colour, other count, center count, other colour, then total and total colour.
 * Center sits between Other and OtherColor, so the source columns must follow exactly this order.
 * Null text cells become empty strings.
 */
using System;


namespace SyumasGen
{
    /// <summary>
    /// 1個分のステージデータ
    /// </summary>
    class StageData
    {
        public StageData(string[] s)
        {
            int i = 0;

            Name = Convert.ToString(s[i++] ?? "");

            Solo = Convert.ToInt32(s[i++]);
            SoloColor = Convert.ToString(s[i++] ?? "");

            Pair = Convert.ToInt32(s[i++]);
            PairColor = Convert.ToString(s[i++] ?? "");

            Other = Convert.ToInt32(s[i++]);
            Center = Convert.ToInt32(s[i++]);

            OtherColor = Convert.ToString(s[i++] ?? "");

            Total = Convert.ToInt32(s[i++]);

            TotalColor = Convert.ToString(s[i++] ?? "");
        }

        public string Name { get; set; }
        public int Solo { get; set; }
        public string SoloColor { get; set; }
        public int Pair { get; set; }
        public string PairColor { get; set; }
        public int Other { get; set; }
        public int Center { get; set; }
        public string OtherColor { get; set; }
        public int Total { get; set; }
        public string TotalColor { get; set; }
    }
}
