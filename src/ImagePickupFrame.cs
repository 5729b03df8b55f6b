/*
 * Builds the two kinds of pickup-work images over the frame image registered under key "P" in the
 * settings. Each method clears the canvas to fully transparent black and draws the frame at the
 * configured FramePos before adding its text. DrawVideoInfo draws the outlined "Pickup" label, the
 * two-digit listing number with a drop shadow, the title, and the author, video ID and date.
 * DrawVideoExplain draws one page of the work's remarks. Both index into the pickup list, so index
 * must lie within it.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

using System.Drawing;

namespace SyumasGen
{
    /// <summary>
    /// ピックアップ作品データの画像生成
    /// </summary>
    class ImagePickupFrame
    {
        /// <summary>
        /// ピックアップ作品紹介の画像生成
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="dataList">データ</param>
        /// <param name="option">オプション</param>
        /// <param name="index">ピックアップ作品のインデックス</param>
        internal static void DrawVideoInfo(Graphics g, DataList dataList, Settings option, int index)
        {
            PickupData data = dataList.PickupList[index];

            // 背景消去
            g.Clear(Color.FromArgb(0, Color.Black));

            // 枠描画
            FrameInfoData frame = option.FrameInfoList["P"];
            string imgFile = Path.Combine(Application.StartupPath, frame.FrameImageFile);
            // The frame file is resolved against the program's startup folder. The Image is
            // disposed right after drawing because Image.FromFile keeps the file open until the
            // image is disposed.
            Image frameImage = Image.FromFile(imgFile);
            g.DrawImage(frameImage, option.FramePos);
            frameImage.Dispose();

            // ピックアップ
            TextInfoData pickupInfo = option.TextInfoList[TextInfoKind.PickupInfo];
            Point p = new Point(pickupInfo.PosX, pickupInfo.PosY);
            // This font is sized in pixels, unlike the title and video-data fonts, which use the
            // default point unit.
            Font fuchidoriFont = new Font(pickupInfo.FontName, pickupInfo.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);

            ImageGen.DrawFuchidoriText(g, "Pickup", fuchidoriFont, Color.Purple, Color.White, 1.5f, p, Align.Left);
            fuchidoriFont.Dispose();

            // 掲載順
            TextInfoData pickupNumber = option.TextInfoList[TextInfoKind.PickupNumber];
            p = new Point(pickupNumber.PosX, pickupNumber.PosY);
            // The shadow copy is drawn first, 3 px right and down at half opacity, so the purple
            // number drawn after it sits on top. A number such as 7 is formatted as "07".
            Point p2 = p + new Size(3, 3);
            fuchidoriFont = new Font(pickupNumber.FontName, pickupNumber.FontSize, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);
            Color sdwColor = Color.FromArgb(128, Color.Black);
            string num = data.Number.ToString("00");

            ImageGen.DrawFuchidoriText(g, num, fuchidoriFont, sdwColor, sdwColor, 2.0f, p2, Align.Left);
            ImageGen.DrawFuchidoriText(g, num, fuchidoriFont, Color.Purple, Color.White, 2.0f, p, Align.Left);

            int numAdv = (int)g.MeasureString(num, fuchidoriFont).Width;
            fuchidoriFont.Dispose();

            // タイトル
            TextInfoData title = option.TextInfoList[TextInfoKind.PickupTitle];
            Font titleFont = new Font(title.FontName, title.FontSize, FontStyle.Bold);

            // The title starts at the measured width of the number minus 10 px and ignores the
            // title setting's PosX. For example, a number 60 px wide puts the title at X 50.
            int titleX = -10 + numAdv;
            ImageGen.DrawText(g, data.Title, titleFont, Brushes.Black, titleX, title.PosY, Align.Left);
            titleFont.Dispose();

            // 投稿者・ID・日付
            TextInfoData videoData = option.TextInfoList[TextInfoKind.PickupVideoData];
            Font videoDataFont = new Font(videoData.FontName, videoData.FontSize, FontStyle.Bold);
            int Y = videoData.PosY;

            // The author, video ID and date are right-aligned to fixed right edges at 295, 385 and
            // 500.
            ImageGen.DrawText(g, data.Author, videoDataFont, Brushes.Black, 295, Y, Align.Right);
            ImageGen.DrawText(g, data.VideoId, videoDataFont, Brushes.Black, 385, Y, Align.Right);
            ImageGen.DrawText(g, data.Date.ToString("[yyyy/MM/dd]"), videoDataFont, Brushes.Black, 500, Y, Align.Right);

            videoDataFont.Dispose();
        }

        /// <summary>
        /// ピックアップ作品紹介の画像生成
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="dataList">データ</param>
        /// <param name="option">オプション</param>
        /// <param name="index">ピックアップ作品のインデックス</param>
        internal static void DrawVideoExplain(Graphics g, DataList dataList, Settings option, int index, int page)
        {
            PickupData data = dataList.PickupList[index];

            // 背景消去
            g.Clear(Color.FromArgb(0, Color.Black));

            // 枠描画
            FrameInfoData frame = option.FrameInfoList["P"];
            string imgFile = Path.Combine(Application.StartupPath, frame.FrameImageFile);
            Image frameImage = Image.FromFile(imgFile);
            g.DrawImage(frameImage, option.FramePos);
            frameImage.Dispose();

            // 備考
            TextInfoData remarksInfo = option.TextInfoList[TextInfoKind.PickupText];
            Font remarksFont = new Font(remarksInfo.FontName, remarksInfo.FontSize, FontStyle.Bold);
            // DrawString wraps the requested remarks page inside a fixed box at (5, 307), 507 px
            // wide and 70 px high.
            g.DrawString(data.GetRemarks(page), remarksFont, Brushes.Black, new RectangleF(5, 307, 507, 70));

            remarksFont.Dispose();
        }
    }
}
