/*
 * Checks that AvsFileGenerator.SaveScript writes one Shift_JIS LoadClip line for each ranking row,
 * in row order.
 */
using System;
using System.IO;
using System.Text;

using Xunit;

namespace SyumasGen.Tests
{
    public class AvsFileGeneratorTests
    {
        [Fact]
        public void SaveScript_WritesOneShiftJisLoadClipLinePerRankingRow()
        {
            var sheets = Workbook.Sheets();
            // Column 7 is the file name. A Japanese name tests the encoding, and the second row
            // shows that 31 is written without a decimal point.
            sheets["ranking"][1][7] = "二位.avi";
            DataList dataList = Workbook.Read(sheets);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".avs");

            AvsFileGenerator.SaveScript(path, dataList.RankingList, new Settings());

            Assert.Equal(
                "clip = clip ++ LoadClip(1, \"U\", 14.5, 16.5, \"rank1.avi\")\r\n" +
                "clip = clip ++ LoadClip(2, \"S\", 31, 15, \"二位.avi\")\r\n",
                File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")));
        }
    }
}
