/*
 * Renders one page of the works from excluded categories that entered the ranking range, on a
 * cleared yellow background under a fixed heading. Entries are drawn in list order from
 * startIndex. A red category label appears at the start of the page and whenever the category
 * differs from the previous entry's. An entry whose category is "*" ends the page, and the
 * returned index skips past it, so the caller passes the return value back in as the next
 * startIndex.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

namespace SyumasGen
{
    /// <summary>
    /// 圏内に入ったカテゴリ外作品の画像生成
    /// </summary>
    class ImageJogai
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
            List<JogaiData> jogaiList = dataList.JogaiList;

            // 背景消去
            g.Clear(Color.FromArgb(255, ImageGen._BackColorYellow));

            TextInfoData info = option.TextInfoList[TextInfoKind.JogaiText];
            Font font = new Font(info.FontName, info.FontSize, FontStyle.Bold);

            // タイトル
            ImageGen.DrawText(g, "┗圏内に入った除外カテゴリ作品┣", font, Brushes.Black, 0, 10, Align.ScreenCenter);

            int endIndex = 0;
            int Y = 25;

            for (int i = startIndex; i < jogaiList.Count; i++)
            {
                endIndex = i;
                // Example: categories A, A, *, B with startIndex 0 draw both A entries, stop at i
                // = 2 and return 3, so the next page starts at B.
                if (jogaiList[i].Category == "*") break;

                // Each entry takes 27 px (a title row of 13 and a stats row of 14), and a category
                // label adds 17 px. Starting from Y 25, the first label sits at 27, its first
                // title at 42 and the stats row at 55.
                if (i == startIndex || jogaiList[i - 1].Category != jogaiList[i].Category)
                {
                    Y += 2;
                    ImageGen.DrawText(g, "★" + jogaiList[i].Category, font, Brushes.Red, 10, Y, Align.Left);
                    Y += 15;
                }

                ImageGen.DrawText(g, jogaiList[i].Title, font, Brushes.Black, 10, Y, Align.Left);
                Y += 13;
                ImageGen.DrawText(g, jogaiList[i].Pts.ToString() + "pts", font, Brushes.Black, 10, Y, Align.Left);
                ImageGen.DrawText(g, "登録:" + jogaiList[i].Mylist.ToString(), font, Brushes.Black, 70, Y, Align.Left);
                ImageGen.DrawText(g, "再生:" + jogaiList[i].Play.ToString(), font, Brushes.Black, 140, Y, Align.Left);
                ImageGen.DrawText(g, jogaiList[i].Author, font, Brushes.Black, 340, Y, Align.Right);
                ImageGen.DrawText(g, jogaiList[i].VideoId, font, Brushes.Black, 345, Y, Align.Left);
                ImageGen.DrawText(g, jogaiList[i].Date.ToString("[yyyy/MM/dd]"), font, Brushes.Black, 415, Y, Align.Left);
                Y += 14;
            }

            font.Dispose();

            return endIndex + 1;
        }
    }
}
