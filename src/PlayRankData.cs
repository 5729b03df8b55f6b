/*
 * Parses one play-rank row from cell strings in a fixed order: title, overall rank, mylist rank,
 * mylist count, play rank, play count. Here a null title stays null rather than becoming an empty
 * string.
 */
using System;

namespace SyumasGen
{
    class PlayRankData
    {
        public PlayRankData(string[] s)
        {
            int i = 0;

            Title = Convert.ToString(s[i++]);

            Rank = Convert.ToInt32(s[i++]);
            MylistRank = Convert.ToInt32(s[i++]);
            Mylist = Convert.ToDecimal(s[i++]);

            PlayRank = Convert.ToInt32(s[i++]);
            Play = Convert.ToDecimal(s[i++]);
        }

        public string Title { get; set; }

        public int Rank { get; set; }
        public int MylistRank { get; set; }
        public decimal Mylist { get; set; }

        public int PlayRank { get; set; }
        public decimal Play { get; set; }
    }
}
