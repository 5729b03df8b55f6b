/*
 * Renders the table that sets each work's overall rank beside its mylist-count rank and play-count
 * rank. There is one row per entry of the play-rank list, spaced 20 px apart from Y 70, with no
 * limit on the number of rows. Each rank is coloured by its value: 1 red, 2 blue, 3 green and
 * anything else black. The mylist and play counts follow their ranks in parentheses.
 */
using System.Collections.Generic;

using System.Drawing;

namespace SyumasGen
{
    /// <summary>
    /// 再生数登録数指定ランキングの画像生成
    /// </summary>
    class ImagePlayRank
    {
        /// <summary>
        /// 再生数登録数指定ランキングの画像生成
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="data">データ</param>
        /// <param name="option">オプション</param>
        internal static void Draw(Graphics g, DataList data, Settings option)
        {
            // 背景消去
            g.Clear(Color.FromArgb(255, ImageGen._BackColorYellow));

            TextInfoData info = option.TextInfoList[TextInfoKind.PlayRankText];
            // The title font is fixed at size 18 whatever the configured FontSize; the configured
            // size applies only to the headings and rows.
            Font titleFont = new Font(info.FontName, 18, FontStyle.Bold);
            Font font = new Font(info.FontName, info.FontSize, FontStyle.Bold);

            // タイトル
            ImageGen.DrawText(g, "┗登録数及び再生数の順位┣", titleFont, Brushes.Black, 0, 15, Align.ScreenCenter);

            // 見出し
            int Y = 50;
            ImageGen.DrawText(g, "タイトル", font, Brushes.Black, 20, Y, Align.Left);
            ImageGen.DrawText(g, "順位", font, Brushes.Black, 315, Y, Align.Center);
            ImageGen.DrawText(g, "登録順位", font, Brushes.Black, 360, Y, Align.Center);
            ImageGen.DrawText(g, "再生順位", font, Brushes.Black, 450, Y, Align.Center);

            // 各作品
            List<PlayRankData> rankList = data.PlayRankList;

            int DY = 20;
            Color c = Color.Black;
            // A single brush is created before the loop and recoloured for each cell rather than
            // allocated per draw. It is disposed together with the fonts after the loop.
            SolidBrush brush = new SolidBrush(c);
            Y = 70;
            for (int i = 0; i < rankList.Count; i++)
            {
                ImageGen.DrawText(g, rankList[i].Title, font, Brushes.Black, 20, Y, Align.Left);

                // The same rank-to-colour mapping is repeated for each of the three rank columns.
                switch (rankList[i].Rank)
                {
                    case 3:
                        c = Color.Green;
                        break;
                    case 2:
                        c = Color.Blue;
                        break;
                    case 1:
                        c = Color.Red;
                        break;
                    default:
                        c = Color.Black;
                        break;
                }
                brush.Color = c;
                ImageGen.DrawText(g, rankList[i].Rank.ToString(), font, brush, 320, Y, Align.Right);

                switch (rankList[i].MylistRank)
                {
                    case 3:
                        c = Color.Green;
                        break;
                    case 2:
                        c = Color.Blue;
                        break;
                    case 1:
                        c = Color.Red;
                        break;
                    default:
                        c = Color.Black;
                        break;
                }
                brush.Color = c;
                ImageGen.DrawText(g, rankList[i].MylistRank.ToString(), font, brush, 345, Y, Align.Right);

                // Counts of zero or less are left out, so only the rank is shown.
                if (rankList[i].Mylist > 0)
                {
                    // For example, 12345 is formatted as "(12,345)".
                    string str = rankList[i].Mylist.ToString("(#,##0)");
                    // The count is drawn left-aligned at the same X where the rank is
                    // right-aligned, so the rank ends where the count begins. It keeps the rank's
                    // colour because the brush still holds it.
                    ImageGen.DrawText(g, str, font, brush, 345, Y, Align.Left);
                }

                switch (rankList[i].PlayRank)
                {
                    case 3:
                        c = Color.Green;
                        break;
                    case 2:
                        c = Color.Blue;
                        break;
                    case 1:
                        c = Color.Red;
                        break;
                    default:
                        c = Color.Black;
                        break;
                }
                brush.Color = c;
                ImageGen.DrawText(g, rankList[i].PlayRank.ToString(), font, brush, 430, Y, Align.Right);

                if (rankList[i].Play > 0)
                {
                    string str = rankList[i].Play.ToString("(#,##0)");
                    ImageGen.DrawText(g, str, font, brush, 430, Y, Align.Left);
                }
                Y += DY;
            }

            brush.Dispose();
            titleFont.Dispose();
            font.Dispose();

            return;
        }
    }
}
