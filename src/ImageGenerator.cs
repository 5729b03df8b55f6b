/*
 * Renders ranking, pickup and cut-in overlay images on one shared 512×384 transparent canvas and
 * saves each one as a PNG. Every Draw method follows the same path: clear the canvas, draw a frame
 * image and text using positions and fonts from Settings, then save. The bitmap and its Graphics
 * are created once and reused, so calls on an instance run one after another, and each output
 * holds only what that call drew after clearing. DrawFuchidoriText draws outlined text, and
 * GetStringWidth measures runs so that text pieces can be placed side by side from the left or the
 * right edge. Dispose releases the Graphics and then the bitmap, and no Draw method can be called
 * after it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace SyumasGen
{
    /// <summary>
    /// 画像生成クラスです。
    /// </summary>
    class ImageGenerator : IDisposable
    {
        /// <summary>
        /// 基準幅です。
        /// </summary>
        const int _BaseWidth = 512;
        /// <summary>
        /// 基準高さです。
        /// </summary>
        const int _BaseHeight = 384;
        /// <summary>
        /// ビットマップを取得します。
        /// </summary>
        Bitmap _bmp;
        /// <summary>
        /// グラフィックオブジェクトを取得します。
        /// </summary>
        Graphics _g;

        #region イニシャライザ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ImageGenerator()
        {
            // This bitmap is the one canvas that every Draw method clears, paints and saves. Its
            // 512 width is also the right edge used for right-aligned and centred text.
            _bmp = new Bitmap(_BaseWidth, _BaseHeight);
            // The Graphics stays bound to the bitmap for the life of the instance, so all drawing
            // and text measurement share its settings.
            _g = Graphics.FromImage(_bmp);
            // Anti-aliasing is set once here and applies to every later fill, outline and
            // DrawString on this canvas.
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// インスタンス解放です。
        /// </summary>
        public void Dispose()
        {
            // The Graphics is disposed before the bitmap it draws on. Any exception during
            // disposal is caught, so Dispose always returns normally.
            try
            {
                _g.Dispose();
                _bmp.Dispose();
            }
            catch (Exception) { }
        }

        #endregion

        #region ランキングフレーム

        /// <summary>
        /// ランキングフレームを作成して保存します。
        /// </summary>
        /// <param name="data">ランキング情報。</param>
        /// <param name="option">設定情報。</param>
        /// <param name="saveFilePath">保存先ファイルパス。</param>
        public void DrawFrame(RankingData data, Settings option, string saveFilePath)
        {
            //背景を作る
            _g.Clear(Color.FromArgb(0, Color.Black));

            //位置オフセットに使うサイズ
            Size offset = new Size(0, data.FrameYOffset);

            //フレームイメージ画像
            FrameInfoData frameInfo;
            // Mark selects the FrameInfoData entry that supplies the frame image and the RankColor
            // used for the rank and point text.
            frameInfo = option.FrameInfoList[data.Mark];
            // The frame image path is resolved relative to the application's startup folder.
            string framfPath = Path.Combine(Application.StartupPath, frameInfo.FrameImageFile);
            // The image is loaded on every call and disposed right after it is drawn, so the file
            // is not kept locked between frames.
            Image frameImage = Image.FromFile(framfPath);
            // The frame is shifted down by FrameYOffset. Every text element drawn later in this
            // method adds the same offset, so the whole frame moves as one block.
            _g.DrawImage(frameImage, option.FramePos + offset);
            frameImage.Dispose();

            //順位部分のPtを求める
            TextInfoData rankPos = option.TextInfoList[TextInfoKind.Rank];
            // This is the configured rank position without offsets. The wrap shift and frame
            // offset are added later, after the title layout is decided.
            Point pos = new Point(rankPos.PosX, rankPos.PosY);
            Font rankFont = new Font(
                rankPos.FontName, rankPos.FontSize, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);

            //ランキングが一行か二行かを判定し、二行の時は、数字やタイトル文字列の位置をずらす
            //m_Titleが右端を超えた時二行表示。
            string rankString = data.Rank.ToString();
            // The rank is measured in its bold italic pixel font so that the title can start right
            // where the number ends.
            int rankWidth = (int)(_g.MeasureString(rankString, rankFont).Width);

            TextInfoData titlePos = option.TextInfoList[TextInfoKind.Title];
            Font font = new Font(titlePos.FontName, titlePos.FontSize, FontStyle.Bold);
            // The title starts at the rank X plus the rank width. For example, a rank at X 20 that
            // is 60 wide puts the title at X 80, on the configured title Y.
            Point titlePT = new Point(rankPos.PosX + rankWidth, titlePos.PosY);
            int titleWidth = (int)_g.MeasureString(data.Title, font).Width;

            Size titleOffset = new Size(0, 0);
            // This tests whether the title would run past X 502 (a 10px right margin). For
            // example, a title at X 80 that is 450 wide ends at 530, so it moves to X 10 and the
            // rank and point text are raised by 25px. The title keeps its configured Y, because
            // titleOffset is not applied to it.
            if (titlePT.X + titleWidth > _BaseWidth - 10)
            {
                titleOffset.Height = -25;
                titlePT.X = 10;
            }

            //PT部分の表示。下の部分より先に行う
            TextInfoData rankStatPos1 = option.TextInfoList[TextInfoKind.RankStat];
            // The point text takes both the wrap shift and the frame offset.
            Point rankStatPt = new Point(rankStatPos1.PosX, rankStatPos1.PosY) + titleOffset + offset;
            Font rankStatFont = new Font(
                rankStatPos1.FontName, rankStatPos1.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            // The point text is drawn before the rank, so the rank number paints over it wherever
            // the two overlap.
            DrawFuchidoriText(data.RankStat, rankStatFont, rankStatPt, frameInfo.RankColor, Color.White, 1.5f);
            rankStatFont.Dispose();

            //順位を描く
            pos += titleOffset + offset;
            // Shadow: the same number is drawn 3px right and 3px down in half-transparent black,
            // with its outline in the same colour. The real number is then drawn on top of it.
            Point rankTolerancePT = pos + new Size(3, 3);
            Color rankColor = Color.FromArgb(128, Color.Black);
            DrawFuchidoriText(data.Rank.ToString(), rankFont, rankTolerancePT, rankColor, rankColor, 2f);
            DrawFuchidoriText(data.Rank.ToString(), rankFont, pos, frameInfo.RankColor, Color.White, 2f);
            rankFont.Dispose();

            //タイトルを描く
            titlePT += offset;
            // The title is drawn in plain black. Its font was built without a unit, so its
            // FontSize is read as points, unlike the pixel-unit rank fonts.
            _g.DrawString(data.Title, font, Brushes.Black, titlePT);
            font.Dispose();

            //ビデオ情報
            TextInfoData videoPos = option.TextInfoList[TextInfoKind.VideoData];
            Font videoFont = new Font(videoPos.FontName, videoPos.FontSize, FontStyle.Bold);

            // The statistics run from left to right starting at X 5. Each piece moves videopt.X on
            // by its measured width, and there is a 5px gap before each later group.
            Point videopt = new Point(5, videoPos.PosY) + offset;
            {
                string pts = data.Pts.ToString();
                // The colour comes from the name stored in the data, with Color.Black passed as
                // the second argument.
                Color ptsColor = ImageGen.GetColorFromName(data.PtsColor, Color.Black);
                SolidBrush ptsBrush = new SolidBrush(ptsColor);
                _g.DrawString(pts, videoFont, ptsBrush, videopt);
                ptsBrush.Dispose();
                // The advance uses GetStringWidth, so the next piece starts at the measured glyph
                // extent rather than at MeasureString's padded width.
                videopt.X += GetStringWidth(pts, videoFont, videopt);
                _g.DrawString("pts", videoFont, Brushes.Black, videopt);
                videopt.X += GetStringWidth("pts", videoFont, videopt);
            }
            {
                string mylist = data.Mylist.ToString();
                // This 5px gap separates the points group from the mylist group.
                videopt.X += 5;
                Color mylistColor = ImageGen.GetColorFromName(data.MylistColor, Color.Black);
                _g.DrawString("登録:", videoFont, Brushes.Black, videopt);
                videopt.X += GetStringWidth("登録:", videoFont, videopt);
                SolidBrush mylistBrush = new SolidBrush(mylistColor);
                _g.DrawString(mylist, videoFont, mylistBrush, videopt);
                mylistBrush.Dispose();
                videopt.X += GetStringWidth(mylist, videoFont, videopt);
            }
            {
                string play = data.Play.ToString();
                // This 5px gap separates the mylist group from the play-count group.
                videopt.X += 5;
                Color playColor = ImageGen.GetColorFromName(data.PlayColor, Color.Black);
                _g.DrawString("再生:", videoFont, Brushes.Black, videopt);
                videopt.X += GetStringWidth("再生:", videoFont, videopt);
                SolidBrush playBrush = new SolidBrush(playColor);
                _g.DrawString(play, videoFont, playBrush, videopt);
                playBrush.Dispose();
                videopt.X += GetStringWidth(play, videoFont, videopt);
            }
            {
                //日付
                string date = data.Date.ToString(@"[MM/dd]");
                // The right-aligned group starts again from the canvas right edge, on the same Y
                // plus the offset.
                videopt = new Point(_BaseWidth, videoPos.PosY) + offset;
                // The date is moved left by its width plus 10. For example, a 50px date is drawn
                // at X 512 − 60 = 452, so it ends 10px from the edge.
                videopt.X -= GetStringWidth(date, videoFont, videopt) + 10;
                _g.DrawString(date, videoFont, Brushes.Black, videopt);

                //videoid
                videopt.X -= GetStringWidth(data.VideoId, videoFont, videopt) + 5;
                _g.DrawString(data.VideoId, videoFont, Brushes.Black, videopt);

                //投稿者
                videopt.X -= GetStringWidth(data.Author, videoFont, videopt) + 5;
                _g.DrawString(data.Author, videoFont, Brushes.Black, videopt);
            }
            videoFont.Dispose();

            //備考Pを求める
            if (data.Remarks != "")
            {
                TextInfoData remarksPos = option.TextInfoList[TextInfoKind.Remarks];
                Font remakrsFont = new Font(
                    remarksPos.FontName, remarksPos.FontSize, FontStyle.Regular, GraphicsUnit.Pixel);

                // Remarks are right-aligned to X 502 at the configured Y. videopt is reused here,
                // and the frame offset is added only after the width has been subtracted.
                videopt.X = _BaseWidth - 10;
                videopt.Y = remarksPos.PosY;

                //備考の描画
                int remarksWidth = GetStringWidth(data.Remarks, remakrsFont, videopt);
                videopt.X -= remarksWidth;
                videopt += offset;
                // This draws a black fill with a thick 5px white outline. Drawing the string again
                // in black over it restores the glyph interiors that the inner half of the stroke
                // covered.
                DrawFuchidoriText(data.Remarks, remakrsFont, videopt, Color.Black, Color.White, 5);
                _g.DrawString(data.Remarks, remakrsFont, Brushes.Black, videopt);
                remakrsFont.Dispose();
            }

            //出力
            _bmp.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
        }

        /// <summary>
        /// テキスト付き社長ランキング変動情報フレームを作成して保存します。
        /// </summary>
        /// <param name="data">ランキング情報。</param>
        /// <param name="option">設定情報。</param>
        /// <param name="saveFilePath">保存先ファイルパス。</param>
        public void DrawRankInfoText(RankingData data, Settings option, string saveFilePath)
        {
            //背景を作る
            _g.Clear(Color.FromArgb(0, Color.Black));

            //フレームインフォを取り出す
            int diffRank = data.DiffRank;
            // In this method the entry supplies only the format text and the colour. No frame
            // image is drawn.
            FrameInfoData frameInfo = option.FrameInfoList[data.Mark];

            //順位情報キャッシュテキストを作成する
            string text = diffRank.ToString(frameInfo.Text);
            TextInfoData rankInfoPos = option.TextInfoList[TextInfoKind.RankInfo];
            Font rankInfo = new Font(rankInfoPos.FontName, rankInfoPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);

            //文字列描画
            Color rankColor = option.FrameInfoList[data.Mark].RankColor;
            // The text is drawn at the origin, so its bounding box can be cut from the top-left
            // corner of the canvas.
            DrawFuchidoriText(text, rankInfo, new Point(0, 0), rankColor, Color.White, 1);

            //サイズ取得
            Size textSize = _g.MeasureString(text, rankInfo).ToSize();
            // Only the MeasureString-sized rectangle at (0,0) is cloned, so the saved PNG holds
            // just the text and not the full 512×384 canvas.
            Image image = _bmp.Clone(new Rectangle(0, 0, textSize.Width, textSize.Height), _bmp.PixelFormat);

            //保存
            image.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
            // The clone is saved and disposed separately, while the shared canvas stays alive for
            // later calls.
            image.Dispose();
            rankInfo.Dispose();
        }

        #endregion

        #region ピックアップフレーム

        /// <summary>
        /// ピックアップフレームを作成して保存します。
        /// </summary>
        /// <param name="data">ピックアップ情報。</param>
        /// <param name="option">設定情報。</param>
        /// <param name="saveFilePath">保存先ファイルパス。</param>
        public void DrawPickupFrame(PickupData data, Settings option, string saveFilePath)
        {
            //背景を作る
            _g.Clear(Color.FromArgb(0, Color.Black));

            //フレームインフォを取り出す
            FrameInfoData frameInfo = option.FrameInfoList["P"];

            //フレームイメージ画像
            string framfPath = Path.Combine(Application.StartupPath, frameInfo.FrameImageFile);
            Image frameImage = Image.FromFile(framfPath);
            _g.DrawImage(frameImage, option.FramePos);
            frameImage.Dispose();

            //ピックアップ文字の描画
            TextInfoData infoPos = option.TextInfoList[TextInfoKind.PickupInfo];
            Point pos = new Point(infoPos.PosX, infoPos.PosY);
            Font infoFont = new Font(
                infoPos.FontName, infoPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            // The "Pick Up" label is purple with a 1.5px white outline, at its configured
            // position.
            DrawFuchidoriText("Pick Up", infoFont, pos, Color.Purple, Color.White, 1.5f);
            infoFont.Dispose();

            //ナンバリングの描画
            TextInfoData numberPos = option.TextInfoList[TextInfoKind.PickupNumber];
            Point numberPT = new Point(numberPos.PosX, numberPos.PosY);
            // This is the same shadow technique as the ranking number: a 3px down-right copy in
            // half-transparent black goes under the purple number.
            Point numberTolerancePT = numberPT + new Size(3, 3);
            Font numberFont = new Font(numberPos.FontName, numberPos.FontSize,
                                       FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);
            Color numberColor = Color.FromArgb(128, Color.Black);

            // The "00" format pads to at least two digits, so 7 becomes "07" while 123 stays
            // "123".
            string number = data.Number.ToString("00");
            DrawFuchidoriText(number, numberFont, numberTolerancePT, numberColor, numberColor, 2);
            DrawFuchidoriText(number, numberFont, numberPT, Color.Purple, Color.White, 2);
            // The number's width is measured in its own font and used only to place the title.
            int numberWidth = (int)_g.MeasureString(number, numberFont).Width;
            numberFont.Dispose();

            //タイトルの描画
            TextInfoData titlePos = option.TextInfoList[TextInfoKind.PickupTitle];
            Font titleFont = new Font(titlePos.FontName, titlePos.FontSize, FontStyle.Bold);

            // The title X is the number's width minus 10, counted from X 0 and not from the
            // number's configured X. A 70px number puts the title at X 60. The PickupTitle X
            // setting is not used.
            int titlePtX = -10 + numberWidth;
            _g.DrawString(data.Title, titleFont, Brushes.Black, titlePtX, titlePos.PosY);
            titleFont.Dispose();

            //ビデオ情報
            TextInfoData videoPos = option.TextInfoList[TextInfoKind.PickupVideoData];
            Font videoFont = new Font(videoPos.FontName, videoPos.FontSize, FontStyle.Bold);

            {
                // The right-aligned layout is the same as in DrawFrame: the date ends 10px from
                // the right edge, then the video ID and the author go further left with 5px gaps.
                string d = data.Date.ToString("[MM/dd]");
                Point pt = new Point(_BaseWidth, videoPos.PosY);
                pt.X -= GetStringWidth(d, videoFont, pt) + 10;
                _g.DrawString(d, videoFont, Brushes.Black, pt);
                pt.X -= GetStringWidth(data.VideoId, videoFont, pt) + 5;
                _g.DrawString(data.VideoId, videoFont, Brushes.Black, pt);
                pt.X -= GetStringWidth(data.Author, videoFont, pt) + 5;
                _g.DrawString(data.Author, videoFont, Brushes.Black, pt);
            }
            videoFont.Dispose();

            // The full canvas, frame included, is written as a PNG to the given path.
            _bmp.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
        }
        /// <summary>
        /// 社長ピックアップフレームを作成して保存します（テキスト入り）。
        /// </summary>
        /// <param name="data">ピックアップ情報。</param>
        /// <param name="option">設定情報。</param>
        /// <param name="i">行番号。</param>
        /// <param name="saveFilePath">保存先ファイルパス。</param>
        public void DrawPickupTextFrame(PickupData data, Settings option, int i, string saveFilePath)
        {
            //背景を作る
            _g.Clear(Color.FromArgb(0, Color.Black));

            //フレームインフォを取り出す
            FrameInfoData frameInfo = option.FrameInfoList["P"];

            //フレームイメージ画像
            string framfPath = Path.Combine(Application.StartupPath, frameInfo.FrameImageFile);
            Image frameImage = Image.FromFile(framfPath);
            _g.DrawImage(frameImage, option.FramePos);
            frameImage.Dispose();

            //テキスト
            TextInfoData textPos = option.TextInfoList[TextInfoKind.PickupText];
            Font textFont = new Font(textPos.FontName, textPos.FontSize, FontStyle.Bold);
            Point textPoint = new Point(textPos.PosX, textPos.PosY);
            // The text comes from data.GetRemarks(i), so calls with different i values produce
            // separate frames on the same pickup background.
            _g.DrawString(data.GetRemarks(i), textFont, Brushes.Black, textPoint);
            textFont.Dispose();

            // The full canvas is saved, replacing any file already at that path.
            _bmp.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
        }

        #endregion

        #region カットイン

        /// <summary>
        /// 社長カットイン画像を作成して保存します。
        /// </summary>
        /// <param name="data">カットイン情報。</param>
        /// <param name="option">設定情報。</param>
        /// <param name="saveFilePath">保存先ファイルパス。</param>
        public void DrawTakagiCutin(TakagiData data, Settings option, string saveFilePath)
        {
            //背景を作る
            _g.Clear(Color.FromArgb(0, Color.Black));

            //フレームの種類で分岐。社長1位かそれ以外か
            switch (data.Mark)
            {
                // Mark "A" lays out two centred lines, rank and then week, each in white with a
                // 1px black outline.
                case "A": //社長1位
                    {
                        //1センテンス目。順位表示
                        TextInfoData rankPos = option.TextInfoList[TextInfoKind.TakagiRank];
                        Font rankFont = new Font(
                            rankPos.FontName, rankPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int rankWidth = (int)(_g.MeasureString(data.Rank, rankFont).Width);
                        // Horizontal centring: a 200px rank gives X = (512 − 200) / 2 = 156.
                        // Integer division drops any half pixel.
                        Point rankPT = new Point((_BaseWidth - rankWidth) / 2, rankPos.PosY);
                        DrawFuchidoriText(data.Rank, rankFont, rankPT, Color.White, Color.Black, 1);
                        rankFont.Dispose();

                        //2センテンス目。週表示
                        TextInfoData weekPos = option.TextInfoList[TextInfoKind.TakagiWeek];
                        Font weekFont = new Font(
                            weekPos.FontName, weekPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int weekWidth = (int)(_g.MeasureString(data.Week, weekFont).Width);
                        Point weekPT = new Point((_BaseWidth - weekWidth) / 2, weekPos.PosY);
                        DrawFuchidoriText(data.Week, weekFont, weekPT, Color.White, Color.Black, 1);
                        weekFont.Dispose();
                    }
                    break;
                // Mark "B" lays out four lines, each centred on a point 70px right of the canvas
                // centre. A 200px line gives X = 156 + 70 = 226.
                case "B": //社長1位以外
                    {
                        //1センテンス目。週表示
                        int offset = 70;
                        TextInfoData weekPos = option.TextInfoList[TextInfoKind.TakagiTop3Week];
                        Font weekFont = new Font(
                            weekPos.FontName, weekPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int weekWidth = (int)(_g.MeasureString(data.Week, weekFont).Width);
                        Point weekPT = new Point((_BaseWidth - weekWidth) / 2 + offset, weekPos.PosY);
                        DrawFuchidoriText(data.Week, weekFont, weekPT, Color.White, Color.Black, 1);
                        weekFont.Dispose();

                        //2センテンス目。順位表示
                        TextInfoData rankPos = option.TextInfoList[TextInfoKind.TakagiTop3Rank];
                        Font rankFont = new Font(
                            rankPos.FontName, rankPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int rankWidth = (int)(_g.MeasureString(data.Rank, rankFont).Width);
                        Point rankPT = new Point((_BaseWidth - rankWidth) / 2 + offset, rankPos.PosY);
                        DrawFuchidoriText(data.Rank, rankFont, rankPT, Color.White, Color.Black, 1);
                        rankFont.Dispose();

                        //3センテンス目。ポイント表示
                        string ptsString = data.Pts+"pts";
                        TextInfoData ptsPos = option.TextInfoList[TextInfoKind.TakagiTop3Pts];
                        Font ptsFont = new Font(
                            ptsPos.FontName, ptsPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int ptsWidth = (int)(_g.MeasureString(ptsString, ptsFont).Width);
                        Point ptsPT = new Point((_BaseWidth - ptsWidth) / 2 + offset, ptsPos.PosY);
                        DrawFuchidoriText(ptsString, ptsFont, ptsPT, Color.White, Color.Black, 1);
                        ptsFont.Dispose();

                        //4センテンス目。順位変動表示
                        TextInfoData diffPos = option.TextInfoList[TextInfoKind.TakagiTop3Diff];
                        Font diffFont = new Font(
                            diffPos.FontName, diffPos.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                        int diffWidth = (int)(_g.MeasureString(data.Diff, diffFont).Width);
                        Point diffPT = new Point((_BaseWidth - diffWidth) / 2 + offset, diffPos.PosY);
                        DrawFuchidoriText(data.Diff, diffFont, diffPT, Color.White, Color.Black, 1);
                        diffFont.Dispose();
                    }
                    break;
                // Any other Mark throws before the save, so no file is written for it.
                default:
                    throw new Exception("社長カットイン情報に無効な識別子が指定されています。");
            }

            //出力
            _bmp.Save(saveFilePath, System.Drawing.Imaging.ImageFormat.Png);
        }
        #endregion

        #region 描画補助メソッド

        /// <summary>
        /// 縁取りを裏面描画してから描画を行います。
        /// </summary>
        /// <param name="s">文字列。</param>
        /// <param name="f">フォント。</param>
        /// <param name="pos">文字列の描画位置。</param>
        /// <param name="textColor">文字色。</param>
        /// <param name="fuchiColor">縁色。</param>
        /// <param name="thickness">縁幅。</param>
        private void DrawFuchidoriText(String s, Font f, Point pos, Color textColor, Color fuchiColor, float thickness)
        {
            // The string becomes a glyph outline path at pos, built from the font's family, style
            // flags and size. Filling and then stroking that path gives solid text with an outline
            // centred on the glyph edges.
            GraphicsPath path = new GraphicsPath();
            // Every caller passes a pixel-unit font, so using f.Size as the path's em size matches
            // that font's size on screen.
            path.AddString(s, f.FontFamily, (int)f.Style, f.Size, pos, StringFormat.GenericDefault);

            SolidBrush textBrush = new SolidBrush(textColor);
            Pen fuchiPen = new Pen(fuchiColor, thickness);
            // The fill comes before the stroke so the outline lies on top of the text colour. Half
            // the stroke width falls inside the glyphs.
            _g.FillPath(textBrush, path);
            _g.DrawPath(fuchiPen, path);
            fuchiPen.Dispose();
            textBrush.Dispose();
            path.Dispose();
        }
        /// <summary>
        /// 文字列の幅を求めます。
        /// </summary>
        /// <param name="s">文字列。</param>
        /// <param name="f">フォント。</param>
        /// <param name="pos">文字列の描画位置。</param>
        private int GetStringWidth(String s, Font f, Point pos)
        {
            //グラフィックの字詰めがよろしくない。しょうがないので
            //文字ごとに幅を取る
            SizeF size = _g.MeasureString(s, f);
            // The layout rectangle starts at pos and takes MeasureString's size, so the whole
            // string fits inside the single measured range.
            RectangleF baseRect = new RectangleF(pos, size);
            CharacterRange[] cr = { new CharacterRange(0, s.Length) };
            StringFormat sf = new StringFormat();
            sf.SetMeasurableCharacterRanges(cr);
            // MeasureCharacterRanges over the full string returns the region the glyph run
            // actually covers. That region is narrower than MeasureString's width, which includes
            // extra padding.
            Region[] rces = _g.MeasureCharacterRanges(s, f, baseRect, sf);

            // Only one character range was set, so exactly one region comes back. Its bounds width
            // is truncated to an int by the cast on return.
            float width = rces[0].GetBounds(_g).Width;
            rces[0].Dispose();
            sf.Dispose();

            return (int)width;
        }
        #endregion
    }
}
