/*
 * Paints the two images made for each ranking entry on the shared canvas. DrawFrame clears the
 * canvas and loads the frame picture chosen by the entry's Mark, shifted vertically by
 * FrameYOffset. It then writes the rank, title, rank-change token, the points/mylist/play line,
 * author, video ID, date and optional remarks. When the title would run past the right margin, the
 * title moves to the left edge and the rank and token move up 25 pixels. DrawRankInfo clears
 * again, writes only the rank change at the origin, and returns the size ImageGen uses to crop it.
 * Both read the same Mark-keyed frame settings, so every Mark in the data needs an entry there.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyumasGen
{
    class ImageRankingFrame
    {
        /// <summary>
        /// 画像用のフレームを描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="dataList">描画するデータです。</param>
        /// <param name="option">オプション情報です。</param>
        /// <param name="index">描画する動画のインデックスです。0開始です。</param>
        internal static void DrawFrame(Graphics g, DataList dataList, Settings option, int index)
        {
            //データを取ってくる
            RankingData video = dataList.RankingList[index];

            //初期化
            g.Clear(Color.FromArgb(0, Color.Black));

            //ここからフレーム描写
            Size frameOffset = new Size(0, video.FrameYOffset);
            // The frame path is relative to the startup directory. The image is disposed right
            // after drawing, which releases the file.
            FrameInfoData info  = option.FrameInfoList[video.Mark];
            string framePath = Path.Combine(Application.StartupPath, info.FrameImageFile);
            Image frameImage = Image.FromFile(framePath);
            // Adding the offset moves only Y, e.g. FrameYOffset -20 draws the frame 20 pixels
            // higher.
            g.DrawImage(frameImage, option.FramePos + frameOffset);
            frameImage.Dispose();

            #region 順位の描画

            //順位情報
            TextInfoData textInfo = option.TextInfoList[TextInfoKind.Rank];
            Point pos = new Point(textInfo.PosX, textInfo.PosY);
            Font normalFont = new Font(textInfo.FontName, textInfo.FontSize, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);

            // The rank's width decides where the title begins: right after the rank number,
            // measured from the rank's X.
            int rankPointWidth = (int)g.MeasureString(video.Rank.ToString(), normalFont).Width;
            //タイトル情報
            TextInfoData titleInfo = option.TextInfoList[TextInfoKind.Title];
            // This font constructor takes no unit argument, so the title size is in points, unlike
            // the pixel-sized fonts around it.
            Font titleFont = new Font(titleInfo.FontName, titleInfo.FontSize, FontStyle.Bold);

            Point titlePos = new Point(textInfo.PosX + rankPointWidth, titleInfo.PosY);
            //タイトル抜けが出た際に改行する
            int titleWidth = (int)g.MeasureString(video.Title, titleFont).Width;

            Size additionFrameSize = new Size(0, 0);

            // Checks overflow against a 10-pixel right margin. For example, title X 120 plus width
            // 400 gives 520 > 502, so the title restarts at X 10 and the rank and token shift up
            // 25 pixels.
            if (titlePos.X + titleWidth > ImageGen._BaseWidth - 10){
                additionFrameSize.Height = -25;
                titlePos.X = 10;
            }

            //順位変動トークンの書き出し
            TextInfoData rankStatInfo = option.TextInfoList[TextInfoKind.RankStat];
            // Adding the Sizes gives the token both the overflow shift and the frame's Y offset.
            Point rankStatPos = new Point(rankStatInfo.PosX, rankStatInfo.PosY) + additionFrameSize + frameOffset;
            Font rankStatFont = new Font(rankStatInfo.FontName, rankStatInfo.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            ImageGen.DrawFuchidoriText(g, video.RankStat, rankStatFont, info.RankColor, Color.White, 1.5f, rankStatPos, Align.Left);
            rankStatFont.Dispose();

            // The rank position picks up the same shifts only now, after its width was measured;
            // the width does not depend on position.
            pos += additionFrameSize + frameOffset;

            //順位の書き出し
            Point rankPos = pos + new Size(3, 3);
            // The rank is drawn twice. First comes a half-transparent black copy 3 pixels down and
            // right as a shadow, then the Mark's rank color with a 2-pixel white halo on top.
            Color rankShadowColor = Color.FromArgb(128, Color.Black);
            ImageGen.DrawFuchidoriText(g, video.Rank.ToString(), normalFont, rankShadowColor, rankShadowColor, 2, rankPos, Align.Left);
            ImageGen.DrawFuchidoriText(g, video.Rank.ToString(), normalFont, info.RankColor, Color.White, 2, pos, Align.Left);
            normalFont.Dispose();

            // The title gets the frame offset but not the overflow shift, and is drawn plainly in
            // black.
            titlePos += frameOffset;
            g.DrawString(video.Title, titleFont, Brushes.Black, titlePos);
            titleFont.Dispose();
            #endregion

            #region 動画情報の描画

            //動画情報の書き出し
            TextInfoData videoInfo = option.TextInfoList[TextInfoKind.VideoData];
            Font videoFont = new Font(videoInfo.FontName, videoInfo.FontSize, FontStyle.Bold);
            Point pos2 = new Point(5, videoInfo.PosY) + frameOffset;

            // The stats line sits at the fixed Y 335 plus the frame offset, starting at X 5.
            pos2.Y = 335;
            pos2.Y += frameOffset.Height;

            SolidBrush valueBrush = new SolidBrush(Color.Black);

            // Each value can carry its own named color. An empty or unknown name falls back to
            // black.
            valueBrush.Color = ImageGen.GetColorFromName(video.PtsColor, Color.Black);
            // Each DrawText returns its width, so X advances past every piece, with an extra 10
            // pixels between the three groups. For example, a 40-pixel value and a 22-pixel "pts"
            // move X from 5 to 77.
            pos2.X += ImageGen.DrawText(g, video.Pts.ToString("#,##0"), videoFont, valueBrush, pos2, Align.Left);
            pos2.X += ImageGen.DrawText(g, "pts", videoFont, Brushes.Black, pos2, Align.Left) + 10;
            pos2.X += ImageGen.DrawText(g, "登録:", videoFont, Brushes.Black, pos2, Align.Left);
            valueBrush.Color = ImageGen.GetColorFromName(video.MylistColor, Color.Black);
            pos2.X += ImageGen.DrawText(g, video.Mylist.ToString("#,##0"), videoFont, valueBrush, pos2, Align.Left) + 10;
            pos2.X += ImageGen.DrawText(g, "再生:", videoFont, Brushes.Black, pos2, Align.Left);
            valueBrush.Color = ImageGen.GetColorFromName(video.PlayColor, Color.Black);
            pos2.X += ImageGen.DrawText(g, video.Play.ToString("#,##0"), videoFont, valueBrush, pos2, Align.Left) + 10;
            valueBrush.Dispose();

            // Author, video ID and date are right-aligned so their right edges sit at 295, 385 and
            // 500, on a second line at Y 358 plus the offset.
            pos2.X = 295;
            pos2.Y = 358;
            pos2.Y += frameOffset.Height;

            ImageGen.DrawText(g, video.Author, videoFont, Brushes.Black, pos2, Align.Right);
            pos2.X = 385;
            ImageGen.DrawText(g, video.VideoId, videoFont, Brushes.Black, pos2, Align.Right);
            pos2.X = 500;
            ImageGen.DrawText(g, video.Date.ToString("[yyyy/MM/dd]"), videoFont, Brushes.Black, pos2, Align.Right);
            videoFont.Dispose();
            #endregion

            #region 備考欄の描画
            // Remarks get their right edge at X 502 by subtracting the measured width, e.g. width
            // 120 gives X 382.
            if (video.Remarks != "")
            {
                //特記事項の書き出し
                TextInfoData remarks = option.TextInfoList[TextInfoKind.Remarks];
                Font remarksFont = new Font(remarks.FontName, remarks.FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                pos2.X = 502;
                pos2.Y = remarks.PosY;
                int remarksWidth = ImageGen.GetStringWidth(g, video.Remarks, remarksFont, pos2);
                pos2.X -= remarksWidth;
                pos2.Y += frameOffset.Height;
                // A copy with a 5-pixel white outline is drawn first. The same text in plain black
                // is then drawn over it at the same point.
                ImageGen.DrawFuchidoriText(g, video.Remarks, remarksFont, Color.Black, Color.White, 5, pos2, Align.Left);
                g.DrawString(video.Remarks, remarksFont, Brushes.Black, pos2);
                remarksFont.Dispose();
            }

            #endregion
        }

        /// <summary>
        /// 順位変動の画像用のフレームを書き出します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="dataList">描画するデータです。</param>
        /// <param name="option">オプション情報です。</param>
        /// <param name="index">描画する動画のインデックスです。0開始です。</param>
        /// <returns>描画した文字列のサイズを返します</returns>
        internal static Size DrawRankInfo(Graphics g, DataList dataList, Settings option, int index)
        {
            //データを取ってくる
            RankingData video = dataList.RankingList[index];

            //初期化
            g.Clear(Color.FromArgb(0, Color.Black));

            //順位変動情報の書き出し
            string rankDiffString = video.DiffRank.ToString(option.FrameInfoList[video.Mark].Text);
            // The rank change is formatted with the Mark's Text setting as a numeric format
            // string. For example, a format of "+0;-0" would turn 3 into +3.
            TextInfoData rankDiffPos = option.TextInfoList[TextInfoKind.RankInfo];
            Font DiffFont = new Font(rankDiffPos.FontName, rankDiffPos.FontSize, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);

            Color DiffColor = option.FrameInfoList[video.Mark].RankColor;
            // The text is drawn at the origin because ImageGen crops from (0, 0).
            ImageGen.DrawFuchidoriText(g, rankDiffString, DiffFont, DiffColor, Color.White, 2, 0, 0, Align.Left);
            Size rectSize = g.MeasureString(rankDiffString, DiffFont).ToSize();
            // ToSize truncates, and the crop is 20 pixels wider than the text. For example, a
            // measured 63.6×30.2 becomes 63×30, then 83×30.
            rectSize.Width += 20;
            DiffFont.Dispose();

            return rectSize;
        }
    }
}
