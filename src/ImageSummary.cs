/*
 * Draws the summary page on an opaque pale-yellow canvas, using one bold font from the SummaryText
 * setting. The upper block lists each summary row with its weekly value and a signed, coloured
 * difference from last week. The lower block is a table of per-name counts in fixed columns. Every
 * row and column sits at fixed pixel coordinates, and nothing limits how many rows are drawn.
 */
using System.Collections.Generic;
using System.Drawing;


namespace SyumasGen
{
    /// <summary>
    /// 集計概要の画像を描画するクラスです。
    /// </summary>
    class ImageSummary
    {
        /// <summary>
        /// 集計概要を描画します。
        /// </summary>
        /// <param name="g">描画対象のGraphicsオブジェクトです。</param>
        /// <param name="data">描画するデータです。</param>
        /// <param name="option">オプション情報です。</param>
        internal static void Draw(Graphics g, DataList data, Settings option)
        {
            //初期化
            g.Clear(Color.FromArgb(255, ImageGen._BackColorYellow));
            var info = option.TextInfoList[TextInfoKind.SummaryText];
            
            // No unit argument is given, so this size is in points.
            var font = new Font(info.FontName, info.FontSize, FontStyle.Bold);
            var valueBrush = new SolidBrush(Color.Black); //色付きの値を描くブラシです。
            ImageGen.DrawText(g, "┗今週の集計概要┣", font, Brushes.Black, 0, 10, Align.ScreenCenter);

            List<SummaryData> summaryList = data.SummaryList;
            // Rows start at Y 30 and step by 17, e.g. the third row sits at 64. The next heading
            // stays fixed at Y 90 however many rows were drawn.
            int yoffset = 30; //表示開始位置です。
            int yinterval = 17; //表示間隔です。
            int yy = yoffset;

            for (int i = 0; i < summaryList.Count; i++) {
                ImageGen.DrawText(g, summaryList[i].Name, font, Brushes.Black, 155, yy, Align.Right);
                ImageGen.DrawText(g, summaryList[i].ThisWeek.ToString("#,##0"), font, Brushes.Black, 235, yy, Align.Right);
                ImageGen.DrawText(g, "(先週比:", font, Brushes.Black, 245, yy, Align.Left);
                // A positive difference is red, a negative one blue, and zero black.
                Color diffColor = (summaryList[i].LastWeekDiff > 0) ? Color.Red : (summaryList[i].LastWeekDiff < 0) ? Color.Blue : Color.Black;
                // The three-section format picks a prefix by sign and drops the minus. For
                // example, 1234 gives ▲1,234, -56 gives ▼56 and 0 gives ±0.
                string diffText = summaryList[i].LastWeekDiff.ToString("▲#,##0;▼#,##0;±0");
                valueBrush.Color = diffColor;
                ImageGen.DrawText(g, diffText, font, valueBrush, 400, yy, Align.Right);
                // Only the first row shows the new-video count, left-aligned at X 400 right after
                // the difference. The other rows just close the bracket at 405.
                if (i == 0) {
                    string newVideosText = "、新作:" + summaryList[i].NewVideos.ToString("#,##0") + ")";
                    ImageGen.DrawText(g, newVideosText, font, Brushes.Black, 400, yy, Align.Left);
                }
                else {
                    ImageGen.DrawText(g, ")", font, Brushes.Black, 405, yy, Align.Left);
                }
                yy += yinterval;
            }

            ImageGen.DrawText(g, "┗アイドル別出演回数┣", font, Brushes.Black, 0, 90, Align.ScreenCenter);
            yy = 110;
            int x1 = 60;
            int x2 = 160;
            int x3 = 220;
            int x4 = 290;
            int x5 = 363;
            int x6 = 450;
            // Numeric headers are centred on x2 to x5, while the values below are right-aligned at
            // nearby fixed X. For example, solo counts end at 165 under a header centred on 160.
            ImageGen.DrawText(g, "名前", font, Brushes.Black, x1, yy, Align.Left);
            ImageGen.DrawText(g, "ソロ", font, Brushes.Black, x2, yy, Align.Center);
            ImageGen.DrawText(g, "ペア", font, Brushes.Black, x3, yy, Align.Center);
            ImageGen.DrawText(g, "他(ｾﾝﾀｰ)", font, Brushes.Black, x4, yy, Align.Center);
            ImageGen.DrawText(g, "合計", font, Brushes.Black, x5, yy, Align.Center);
            ImageGen.DrawText(g, "名前", font, Brushes.Black, x6, yy, Align.Right);

            List<StageData> stageList = data.StageList; 
            yoffset = 130;
            yinterval = 17;
            yy = yoffset;

            for (int i = 0; i < stageList.Count; i++) {
                ImageGen.DrawText(g, stageList[i].Name, font, Brushes.Black, 60, yy, Align.Left);
                valueBrush.Color = ImageGen.GetColorFromName(stageList[i].SoloColor, Color.Black);
                ImageGen.DrawText(g, stageList[i].Solo.ToString(),  font, valueBrush, 165, yy, Align.Right);
                valueBrush.Color = ImageGen.GetColorFromName(stageList[i].PairColor, Color.Black);
                ImageGen.DrawText(g, stageList[i].Pair.ToString(),  font, valueBrush, 225, yy, Align.Right);
                valueBrush.Color = ImageGen.GetColorFromName(stageList[i].OtherColor, Color.Black);
                ImageGen.DrawText(g, stageList[i].Other.ToString(), font, valueBrush, 285, yy, Align.Right);
                // The centre count appears in brackets only when positive. It uses the Other
                // column's color, because valueBrush is not changed before it.
                if (stageList[i].Center > 0) {
                    ImageGen.DrawText(g, "(" + stageList[i].Center + ")", font, valueBrush, 290, yy, Align.Left);
                }
                valueBrush.Color = ImageGen.GetColorFromName(stageList[i].TotalColor, Color.Black);
                ImageGen.DrawText(g, stageList[i].Total.ToString(), font, valueBrush, 370, yy, Align.Right);
                // The name is repeated at the right, right-aligned to 450.
                ImageGen.DrawText(g, stageList[i].Name, font, Brushes.Black, 450, yy, Align.Right);

                yy += yinterval;
            }

            valueBrush.Dispose();
            font.Dispose();
        }
    }
}
