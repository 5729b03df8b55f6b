/*
 * Owns one 512×384 bitmap and its Graphics, which serve as the canvas for every image the
 * generator writes. Genarate walks each data list in turn. For each item it calls a drawing class
 * that clears and paints the shared canvas, then saves the result as PNG into a "frame" folder
 * under the startup directory before the next drawer paints over it. The static helpers measure a
 * string, shift its X by the alignment, and draw it either plainly or as outlined text. The
 * drawing classes call these helpers with the same Graphics. Dispose belongs after all generation,
 * because the canvas fields are never recreated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;


namespace SyumasGen
{
    /// <summary>
    /// 画像を生成するためのクラスです。
    /// </summary>
    class ImageGen : IDisposable
    {
        /// <summary>
        /// ベースレイヤーの幅です。
        /// </summary>
        internal const int _BaseWidth = 512;

        /// <summary>
        /// ベースレイヤーの高さです。
        /// </summary>
        internal const int _BaseHeight = 384;

        //Image
        private Bitmap _bmp;
        //Graphics
        private Graphics _g;
        //背景色：淡黄色
        internal static readonly Color _BackColorYellow = Color.FromArgb(255, 255, 204);

        /// <summary>
        /// 初期化します。
        /// </summary>
        public ImageGen()
        {
            //GDI+オブジェクトの生成
            _bmp = new Bitmap(_BaseWidth, _BaseHeight);
            // Every drawer receives this Graphics, so anything it draws lands on _bmp, which is
            // what Genarate saves.
            _g = Graphics.FromImage(_bmp);
            // Antialiasing here applies to all later drawing on the canvas, including the outline
            // paths filled and stroked by DrawFuchidoriText.
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            _g.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// リソースを解放します
        /// </summary>
        public void Dispose()
        {
            // The Graphics is disposed before the bitmap it was created from. Any exception from
            // either call is caught and ignored, so Dispose itself does not throw.
            try
            {
                _g.Dispose();
                _bmp.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 画像を生成します。
        /// </summary>
        /// <param name="dataList">入力として使用するデータです。</param>
        /// <param name="settings">各種設定です。</param>
        internal void Genarate(DataList dataList, Settings settings)
        {
            //image全体のパス
            string outputDir = Path.Combine(Application.StartupPath, "frame");

            //フレームと順位情報を書き出します
            for (int i = 0; i < dataList.RankingList.Count; i++)
            {
                // DrawFrame clears the canvas itself, so each saved frame holds only entry i. File
                // numbers start at 1, e.g. i = 0 gives rankingFrame1.png.
                ImageRankingFrame.DrawFrame(_g, dataList, settings, i);
                string fileName = string.Format("rankingFrame{0}.png", i + 1);
                string filePath = Path.Combine(outputDir, fileName);
                _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);


                // DrawRankInfo repaints the canvas with the rank-change text at the origin and
                // returns its size. Only that top-left rectangle is cloned, so the saved text
                // image is cropped rather than full 512×384.
                var rectSize = ImageRankingFrame.DrawRankInfo(_g, dataList, settings, i);
                //trimされた画像を、影情報をつけて正しく出力するための方法
                var trimedImage = _bmp.Clone(new Rectangle(0, 0, rectSize.Width, rectSize.Height), _bmp.PixelFormat);
                fileName = string.Format("rankingText{0}.png", i + 1);
                filePath = Path.Combine(outputDir, fileName);
                trimedImage.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                // The cropped copy is a separate bitmap and is released here, while _bmp stays for
                // the next iteration.
                trimedImage.Dispose();
            }

            //ピックアップを書き出します
            for(int i=0 ; i < dataList.PickupList.Count ; i++){
                ImagePickupFrame.DrawVideoInfo(_g, dataList, settings, i);
                string fileName = string.Format("pickupFrame{0}.png", i + 1);
                string filePath = Path.Combine(outputDir, fileName);
                _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);

                // Each pickup has three remark slots, and an empty slot produces no file, so
                // numbering can skip. For example, only slots 0 and 2 filled gives
                // pickupText1_1.png and pickupText1_3.png.
                for (int j = 0; j < 3; j++)
                {
                    if (dataList.PickupList[i].GetRemarks(j) != "")
                    {
                        ImagePickupFrame.DrawVideoExplain(_g, dataList, settings, i, j);
                        fileName = string.Format("pickupText{0}_{1}.png", i + 1 , j + 1);
                        filePath = Path.Combine(outputDir, fileName);
                        _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
            }

            //社長カットインを書き出します
            for (int i = 0; i < dataList.TakagiList.Count; i++)
            {
                // One cutinText file is written per cut-in entry. An unknown Mark makes
                // ImageRankCutIn.Draw throw, which leaves this method before the later images.
                ImageRankCutIn.Draw(_g, dataList, settings, i);
                string fileName = string.Format("cutinText{0}.png", i + 1);
                string filePath = Path.Combine(outputDir, fileName);
                _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
            }

            //今週の除外動画を書き出します
            for (int i = 0 , j = 1; i < dataList.JogaiList.Count ; j++)
            {
                // ImageJogai.Draw returns the index to continue from, so one page can hold several
                // entries, and j numbers the pages from 1. The loop ends only when that returned
                // index reaches JogaiList.Count.
                i = ImageJogai.Draw(_g, dataList, settings, i);
                string fileName = string.Format("jogaiList{0}.png", j);
                string filePath = Path.Combine(outputDir, fileName);
                _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
            }

            //今週の集計概要を書き出します。
            ImageSummary.Draw(_g, dataList, settings);
            // Summary and play-rank are single images with fixed file names.
            string fileName2 = "summary.png";
            string filePath2 = Path.Combine(outputDir, fileName2);
            _bmp.Save(filePath2, System.Drawing.Imaging.ImageFormat.Png);

            //プレイリストを書き出します。
            ImagePlayRank.Draw(_g, dataList, settings);
            fileName2 = "playRank.png";
            filePath2 = Path.Combine(outputDir, fileName2);
            _bmp.Save(filePath2, System.Drawing.Imaging.ImageFormat.Png);

            //圏外動画のリストを書き出します
            for (int i = 1, j = 1; i < dataList.OutRangeList.Count; j++)
            {
                // Paging starts at index 1, so the first entry of OutRangeList is never a page's
                // starting index. As with the exclusion pages, Draw returns the next index and j
                // numbers the pages. A list with one entry or none produces no page.
                i = ImageOutRangeList.Draw(_g, dataList, settings, i);
                string fileName = string.Format("outRangeList{0}.png", j);
                string filePath = Path.Combine(outputDir, fileName);
                _bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// 文字列を描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="s">描画する文字列です。</param>
        /// <param name="font">フォントです。</param>
        /// <param name="brush">ブラシです。</param>
        /// <param name="pos">描画座標です。</param>
        /// <param name="align">文字列の配置です。</param>
        /// <returns>描画した文字列の幅を返します。</returns>
        internal static int DrawText(Graphics g, string s, Font font, Brush brush, Point pos, Align align)
        {
            // Null or empty strings draw nothing and report width 0, so callers chaining X
            // advances need no special case.
            if (String.IsNullOrEmpty(s))
            {
                return 0;
            }

            //文字列の幅を実測します
            int width = GetStringWidth(g, s, font, pos);

            //文字列の配置を決定します
            pos.X = GetAlignX(pos.X, width, align);

            //文字列を描画します
            g.DrawString(s, font, brush, pos);

            // Returns the measured width regardless of alignment. With Left alignment, callers add
            // it to X so the next string starts right after this one.
            return width;
        }

        /// <summary>
        /// 文字列を描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="s">描画する文字列です。</param>
        /// <param name="font">フォントです。</param>
        /// <param name="brush">ブラシです。</param>
        /// <param name="x">描画X座標です。</param>
        /// <param name="y">描画Y座標です。</param>
        /// <param name="align">文字列の配置です。</param>
        /// <returns>描画した文字列の幅を返します。</returns>
        internal static int DrawText(Graphics g, string s, Font font, Brush brush, int x, int y, Align align)
        {
            // Point is a struct, so the alignment shift made inside applies only to this call's
            // copy of the position.
            return DrawText(g, s, font, brush, new Point(x, y), align);
        }

        /// <summary>
        /// 文字列を袋文字で描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="s">描画する文字列です。</param>
        /// <param name="font">フォントです。</param>
        /// <param name="textColor">縁取りして描画する文字の色です。</param>
        /// <param name="haloColor">縁取り色です。</param>
        /// <param name="thickness">縁取りの太さです。</param>
        /// <param name="pos">描画座標です。</param>
        /// <param name="align">文字列の配置です。</param>
        /// <returns>描画した文字列の幅を返します。</returns>
        internal static int DrawFuchidoriText(Graphics g, string s, Font font, Color textColor, Color haloColor, float thickness, Point pos, Align align)
        {
            if (String.IsNullOrEmpty(s))
            {
                return 0;
            }

            //文字列の幅を実測します
            int width = GetStringWidth(g, s, font, pos);

            //文字列の配置を決定します
            pos.X = GetAlignX(pos.X, width, align);

            //文字列を描画します
            GraphicsPath path = new GraphicsPath();
            // The string becomes a path so it can be filled and stroked separately. The returned
            // width comes from MeasureCharacterRanges above, not from this path.
            path.AddString(s, font.FontFamily, (int)font.Style, font.Size, pos, StringFormat.GenericDefault);

            SolidBrush textBrush = new SolidBrush(textColor);
            Pen haloPen = new Pen(haloColor, thickness);
            // Fill comes before stroke, and the pen is centred on the outline, so the halo covers
            // about half its thickness of the glyph edge. For example, thickness 2 overlaps the
            // fill by roughly 1 pixel.
            g.FillPath(textBrush, path);
            g.DrawPath(haloPen, path);
            haloPen.Dispose();
            textBrush.Dispose();
            path.Dispose();

            return width;
        }

        /// <summary>
        /// 文字列を袋文字で描画します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="s">描画する文字列です。</param>
        /// <param name="font">フォントです。</param>
        /// <param name="textColor">縁取りして描画する文字の色です。</param>
        /// <param name="haloColor">縁取り色です。</param>
        /// <param name="thickness">縁取りの太さです。</param>
        /// <param name="x">描画座標です。</param>
        /// <param name="y">描画Y座標です。</param>
        /// <param name="align">文字列の配置です。</param>
        /// <returns>描画した文字列の幅を返します。</returns>
        internal static int DrawFuchidoriText(Graphics g, string s, Font font, Color textColor, Color haloColor, float thickness, int x, int y, Align align)
        {
            return DrawFuchidoriText(g, s, font, textColor, haloColor, thickness, new Point(x, y), align);
        }

        /// <summary>
        /// 文字列を描画したときの字列の幅を実測で取得します。
        /// </summary>
        /// <param name="g">描画先のGraphicsオブジェクトです。</param>
        /// <param name="s">描画する文字列です。</param>
        /// <param name="font">フォントです。</param>
        /// <param name="pos">描画座標です。</param>
        /// <returns>描画した文字列の幅を返します。</returns>
        internal static int GetStringWidth(Graphics g, string s, Font font, Point pos)
        {
            if (String.IsNullOrEmpty(s))
            {
                return 0;
            }

            //GetStringSizeでデータを取得する方法だと末尾のスペース数文の正しい幅を取得できない

            SizeF fullSize = g.MeasureString(s, font);
            // The layout rectangle starts at the draw position and has the size MeasureString
            // reports for the whole string.
            RectangleF layoutRect = new RectangleF(pos, fullSize);

            // A single range from 0 to s.Length makes the result hold exactly one region, which is
            // read below as regions[0].
            CharacterRange[] characterRanges = { new CharacterRange(0, s.Length) };

            StringFormat stringFormat = new StringFormat();
            stringFormat.SetMeasurableCharacterRanges(characterRanges);

            Region[] regions = g.MeasureCharacterRanges(s,
                                                        font,
                                                        layoutRect,
                                                        stringFormat);

            // Only the width of the region's bounding box is used. The int cast truncates, e.g.
            // 57.8 becomes 57.
            float width = regions[0].GetBounds(g).Width;
            regions[0].Dispose();
            stringFormat.Dispose();

            return (int)width;
        }

        /// <summary>
        /// Align属性に合わせて描画座標を調整します。
        /// </summary>
        /// <param name="x">描画X座標です。</param>
        /// <param name="width">文字列の幅です。</param>
        /// <param name="align">文字列の配置です。</param>
        /// <returns>調整済みの座標を返します。</returns>
        internal static int GetAlignX(int x, int width, Align align)
        {
            // Left and any value not listed keep x unchanged.
            int ret = x;
            switch (align)
            {
                // Center treats x as the middle of the text, e.g. x 300 with width 80 gives 260.
                case Align.Center:
                    ret = x - (width / 2);
                    break;
                // ScreenCenter ignores x and centres on the 512-pixel canvas. For example, width
                // 100 gives (512 - 100) / 2 = 206; integer division drops half pixels.
                case Align.ScreenCenter:
                    ret = ((_BaseWidth - width) / 2);
                    break;
                // Right treats x as the end of the text, e.g. x 295 with width 60 gives 235.
                case Align.Right:
                    ret = x - width;
                    break;
                case Align.Left:
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 色名からColor構造体に変換します。
        /// </summary>
        /// <param name="colorName">色情報です。</param>
        /// <param name="defaultColor">変換できない場合に返す既定色です。</param>
        /// <returns>変換された色情報を返します。変換不可能だった場合はdefaultColorで指定された色を返します</returns>
        internal static Color GetColorFromName(string colorName, Color defaultColor)
        {
            // An empty name returns the default without a lookup. An unknown name also falls back,
            // because Color.FromName then yields a color whose IsKnownColor is false.
            if (colorName == "")
            {
                return defaultColor;
            }
            else
            {
                Color color = Color.FromName(colorName);
                return color.IsKnownColor ? color : defaultColor;
            }
        }
    }
}
