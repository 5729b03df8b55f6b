/*
 * Builds a script that appends one LoadClip call per ranking entry to a clip variable, numbering
 * entries from 1. It then writes the text in Shift_JIS and replaces any existing file.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SyumasGen {
    class AvsFileGenerator {
        public static void SaveScript(string filePath, List<RankingData> rankList, Settings option) {
            var sb = new StringBuilder();

            //ファイルに書き込むデータを作成します
            for (int i = 0; i < rankList.Count; i++) {
                //以下を追記
                //clip = clip ++ LoadClip(1, "frame1.png", 14.3, 16.5)
                sb.Append("clip = clip ++ ");
                RankingData data = rankList[i];
                // The current culture formats the numbers. For i = 0, the first argument written
                // is 1.
                object[] args = { (i + 1), data.Mark, data.StartSec, data.LengthSec, data.FileName };
                sb.AppendFormat("LoadClip({0}, \"{1}\", {2}, {3}, \"{4}\")\r\n", args);
            }

            using (var sw = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS"))) {
                sw.Write(sb.ToString());
            }
        }

    }
}
