/*
 * Parses one out-of-range row from an array of cell strings, read by position as rank, change,
 * points, exclusion marker and title. Null text cells become empty strings, and null numeric cells
 * convert to 0.
 */
using System;

namespace SyumasGen
{
    class OutRangeData
    {
        public OutRangeData(string[] s)
        {
            int i = 0;

            Rank = Convert.ToInt32(s[i++]);
            Diff = Convert.ToString(s[i++] ?? "");
            Pts = Convert.ToDecimal(s[i++]);
            Jogai = Convert.ToString(s[i++] ?? "");
            Title = Convert.ToString(s[i++] ?? "");
        }

        public int Rank { get; set; }
        public string Diff { get; set; }
        public decimal Pts { get; set; }
        public string Jogai { get; set; }
        public string Title { get; set; }
    }
}
