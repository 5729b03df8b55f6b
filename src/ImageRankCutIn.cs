/*
 * Draws one cut-in entry onto the shared canvas, with the layout chosen by its Mark. Mark "A"
 * centres rank and week across the whole canvas and adds left-aligned remarks when present. Mark
 * "B" stacks week, rank, points and difference, each centred on x = 300. Any other mark throws.
 * Fonts and Y positions come from per-kind text settings; only the remarks also use the setting's
 * X.
 */
using System.Drawing;
using System;

namespace SyumasGen {
    class ImageRankCutIn {

        internal static void Draw(Graphics g,DataList dataList, Settings option, int index) {
            // The canvas is cleared to fully transparent black, so the saved PNG holds only these
            // texts over alpha.
            CutInData video = dataList.TakagiList[index];

            //初期化
            g.Clear(Color.FromArgb(0, Color.Black));

            switch (video.Mark) {
                case "A":

                    // 「A 週 順位」(順位を中央に表示する形式)
                    TextInfoData rank = option.TextInfoList[TextInfoKind.TakagiRank];
                    Font RankFont = new Font(rank.FontName, rank.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    // x is 0 because ScreenCenter ignores it and centres on the canvas width. The
                    // text is white with a 1-pixel black outline.
                    ImageGen.DrawFuchidoriText(g, video.Rank, RankFont, Color.White, Color.Black, 1, 0, rank.PosY, Align.ScreenCenter);
                    RankFont.Dispose();

                    TextInfoData week = option.TextInfoList[TextInfoKind.TakagiWeek];
                    Font weekFont = new Font(week.FontName, week.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    ImageGen.DrawFuchidoriText(g, video.Week, weekFont, Color.White, Color.Black, 1, 0, week.PosY, Align.ScreenCenter);
                    weekFont.Dispose();

                    // CutInData turns a null remarks field into an empty string, so missing
                    // remarks draw nothing here.
                    if (video.Remarks != "") {
                        TextInfoData remark = option.TextInfoList[TextInfoKind.TakagiRemarks];
                        Font remarkFont = new Font(remark.FontName, remark.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        var Remarkpos = new Point(remark.PosX, remark.PosY);
                        ImageGen.DrawText(g, video.Remarks, remarkFont, Brushes.Black, Remarkpos, Align.Left);
                        remarkFont.Dispose();
                    }
                    break;

                case "B":
                    // 「B 週 順位 得票数」(１～３位を表示する形式)
                    int x = 300;

                    TextInfoData top3Week = option.TextInfoList[TextInfoKind.TakagiTop3Week];
                    Font top3WeekFont = new Font(top3Week.FontName, top3Week.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    // Align.Center on x = 300 centres each line on that column, e.g. a
                    // 60-pixel-wide week starts at 270.
                    ImageGen.DrawFuchidoriText(g, video.Week,  top3WeekFont, Color.White, Color.Black, 1, x, top3Week.PosY, Align.Center);
                    top3WeekFont.Dispose();

                    TextInfoData top3Rank = option.TextInfoList[TextInfoKind.TakagiTop3Rank];
                    Font top3RankFont = new Font(top3Rank.FontName, top3Rank.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    ImageGen.DrawFuchidoriText(g, video.Rank,  top3RankFont, Color.White, Color.Black, 1, x, top3Rank.PosY, Align.Center);
                    top3RankFont.Dispose();

                    TextInfoData top3Pts = option.TextInfoList[TextInfoKind.TakagiTop3Pts];
                    Font top3PtsFont = new Font(top3Pts.FontName, top3Pts.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    // Points use decimal's default ToString, so the value keeps its parsed digits
                    // and has no thousands separators, e.g. 1234.50 gives 1234.50pts.
                    ImageGen.DrawFuchidoriText(g, video.Pts.ToString() + "pts", top3PtsFont, Color.White, Color.Black, 1, x, top3Pts.PosY, Align.Center);
                    top3PtsFont.Dispose();

                    TextInfoData top3Diff = option.TextInfoList[TextInfoKind.TakagiTop3Diff];
                    Font top3DiffFont = new Font(top3Diff.FontName, top3Diff.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                    ImageGen.DrawFuchidoriText(g, video.Diff,  top3DiffFont, Color.White, Color.Black, 1, x, top3Diff.PosY, Align.Center);
                    top3DiffFont.Dispose();
                    break;
                default:
                    // The exception propagates out of ImageGen.Genarate, so one bad mark stops
                    // every image after the ranking and pickup ones.
                    throw new Exception("社長カットイン情報に無効な識別子が指定されています。");
            }
        }

    }
}
