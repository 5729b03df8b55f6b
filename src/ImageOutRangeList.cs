/*
 * Renders one page of the out-of-range list. The page has a heading taken from the Title of the
 * list's first element, a row of column headings, then up to 20 rows from startIndex, spaced 16 px
 * apart from Y 50. The return value is the index after the last row drawn, and the caller passes
 * it back as the next startIndex to page through the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

namespace SyumasGen
{
    /// <summary>
    /// カテゴリ外圏外作品一覧の画像生成
    /// </summary>
    class ImageOutRangeList
    {
        /// <summary>
        /// 画像描画
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="dataList">データ</param>
        /// <param name="option">オプション</param>
        /// <param name="startIndex">描画する最初の要素番号</param>
        /// <returns>次の要素番号</returns>
        internal static int Draw(Graphics g, DataList dataList, Settings option, int startIndex)
        {
            List<OutRangeData> outRangeList = dataList.OutRangeList;

            // 背景消去
            g.Clear(Color.FromArgb(255, ImageGen._BackColorYellow));

            TextInfoData info = option.TextInfoList[TextInfoKind.OutRangeText];
            Font font = new Font(info.FontName, info.FontSize, FontStyle.Bold);

            // タイトル
            string title = "┗" + dataList.OutRangeList[0].Title + "┣";
            ImageGen.DrawText(g, title, font, Brushes.Black, 0, 10, Align.ScreenCenter);

            // 見出し
            int Y = 30;
            ImageGen.DrawText(g, "順位", font, Brushes.Black, 25, Y, Align.Right);
            ImageGen.DrawText(g, "変動", font, Brushes.Black, 32, Y, Align.Left);
            ImageGen.DrawText(g, "pts", font, Brushes.Black, 105, Y, Align.Right);
            ImageGen.DrawText(g, "タイトル", font, Brushes.Black, 125, Y, Align.Left);

            int endIndex = 0;
            Y = 50;
            // Both the 20-row page limit and the end of the list bound the loop. With startIndex 0
            // and 45 entries, successive pages return 20, 40, then 45.
            for (int i = startIndex; i < startIndex + 20 && i < outRangeList.Count; i++)
            {
                endIndex = i;
                ImageGen.DrawText(g, outRangeList[i].Rank.ToString(), font, Brushes.Black, 25, Y, Align.Right);
                ImageGen.DrawText(g, outRangeList[i].Diff, font, Brushes.Black, 27, Y, Align.Left);
                ImageGen.DrawText(g, outRangeList[i].Pts.ToString(), font, Brushes.Black, 105, Y, Align.Right);
                // The exclusion marker is drawn in red, in the gap between the right-aligned
                // points column ending at 105 and the title starting at 125.
                ImageGen.DrawText(g, outRangeList[i].Jogai, font, Brushes.Red, 108, Y, Align.Left);
                ImageGen.DrawText(g, outRangeList[i].Title, font, Brushes.Black, 125, Y, Align.Left);
                Y += 16;
            }

            font.Dispose();

            return endIndex + 1;
        }
    }
}
