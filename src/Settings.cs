/*
 * Loads display settings from an INI file through the Win32 private-profile functions. It fills
 * three tables: the frame position, frame definitions keyed by their configured Key, and text
 * styles keyed by TextInfoKind. The image renderers look entries up by key, so ReadIniFile must
 * run before any drawing; until then both dictionaries are null. Each call builds fresh
 * dictionaries and replaces the earlier settings. Missing INI values fall back to empty strings
 * and zeros rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;

namespace SyumasGen
{
    /// <summary>
    /// 1個分の枠設定
    /// </summary>
    public struct FrameInfoData
    {
        /// <summary>
        /// 枠画像ファイル名
        /// </summary>
        public string FrameImageFile { get; set; }

        /// <summary>
        /// 順位の色
        /// </summary>
        public Color RankColor { get; set; }

        /// <summary>
        /// 順位ステータス文字列
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// 1個分の文字設定
    /// </summary>
    public struct TextInfoData
    {
        /// <summary>
        /// 使用フォント名
        /// </summary>
        public string FontName { get; set; }
        /// <summary>
        /// フォントサイズ
        /// </summary>
        public float FontSize { get; set; }
        /// <summary>
        /// X座標
        /// </summary>
        public int PosX { get; set; }
        /// <summary>
        /// Y座標
        /// </summary>
        public int PosY { get; set; }
    }

    /// <summary>
    /// 各種設定
    /// </summary>
    class Settings
    {
        /// <summary>
        /// These are the Win32 INI readers. The string variant copies the value into a buffer of
        /// the size the caller gives and truncates values that do not fit. The integer variant
        /// returns the parsed number, or the given default when the key is absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileInt(
            string lpAppName, string lpKeyName, int nDefault,
            string lpFileName);

        /// <summary>
        /// The top-left point where the frame image is drawn, read from the [FramePos] section; it
        /// is 0, 0 when the section is absent.
        /// </summary>
        public Point FramePos { get; private set; }

        /// <summary>
        /// FrameInfoData is a struct, so a value read from this dictionary is a copy, and changing
        /// it does not update the table.
        /// </summary>
        public Dictionary<string, FrameInfoData> FrameInfoList { get; private set; }
        public Dictionary<TextInfoKind, TextInfoData> TextInfoList { get; private set; }

        /// <summary>
        /// Iniファイルから設定を読み込む
        /// </summary>
        public void ReadIniFile(string iniPath)
        {
            try
            {
                // [FramePos]
                int X = (int)GetPrivateProfileInt("FramePos", "X", 0, iniPath);
                int Y = (int)GetPrivateProfileInt("FramePos", "Y", 0, iniPath);
                FramePos = new Point(X, Y);

                // [FrameNum]
                FrameInfoList = new Dictionary<string, FrameInfoData>();

                // FrameNum gives the number of frame sections, which are read as FrameInfo1
                // through FrameInfoN. For example, 3 reads FrameInfo1 to FrameInfo3, and 0 or an
                // absent value loads no frames.
                int frameNum = (int)GetPrivateProfileInt("FrameNum", "FrameNum", 0, iniPath);
                for (int i = 1; i <= frameNum; i++)
                {
                    AddFrameInfoList(iniPath, "FrameInfo" + i.ToString());
                }

                // [TextXXXX]
                TextInfoList = new Dictionary<TextInfoKind, TextInfoData>();

                // Each text kind has its own fixed section name. Every kind listed here gets an
                // entry even when its section is absent, so lookups of these kinds never miss.
                AddTextInfoList(iniPath, "RankInfoText", TextInfoKind.RankInfo);
                AddTextInfoList(iniPath, "TextRankStatus", TextInfoKind.RankStat);
                AddTextInfoList(iniPath, "TextRank", TextInfoKind.Rank);
                AddTextInfoList(iniPath, "TextTitle", TextInfoKind.Title);
                AddTextInfoList(iniPath, "TextVideoData", TextInfoKind.VideoData);
                AddTextInfoList(iniPath, "TextRemarks", TextInfoKind.Remarks);

                AddTextInfoList(iniPath, "PickupInfo", TextInfoKind.PickupInfo);
                AddTextInfoList(iniPath, "PickupNumber", TextInfoKind.PickupNumber);
                AddTextInfoList(iniPath, "PickupTitle", TextInfoKind.PickupTitle);
                AddTextInfoList(iniPath, "PickupVideoData", TextInfoKind.PickupVideoData);
                AddTextInfoList(iniPath, "PickupText", TextInfoKind.PickupText);

                AddTextInfoList(iniPath, "TakagiRank", TextInfoKind.TakagiRank);
                AddTextInfoList(iniPath, "TakagiWeek", TextInfoKind.TakagiWeek);
                AddTextInfoList(iniPath, "TakagiRemarks", TextInfoKind.TakagiRemarks);

                AddTextInfoList(iniPath, "TakagiTop3Week", TextInfoKind.TakagiTop3Week);
                AddTextInfoList(iniPath, "TakagiTop3Rank", TextInfoKind.TakagiTop3Rank);
                AddTextInfoList(iniPath, "TakagiTop3Pts", TextInfoKind.TakagiTop3Pts);
                AddTextInfoList(iniPath, "TakagiTop3Diff", TextInfoKind.TakagiTop3Diff);

                AddTextInfoList(iniPath, "JogaiText", TextInfoKind.JogaiText);
                AddTextInfoList(iniPath, "SummaryText", TextInfoKind.SummaryText);
                AddTextInfoList(iniPath, "PlayRankText", TextInfoKind.PlayRankText);
                AddTextInfoList(iniPath, "OutRangeText", TextInfoKind.OutRangeText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 枠情報一覧にデータを追加する
        /// </summary>
        private void AddFrameInfoList(string iniPath, string entry)
        {
            FrameInfoData data = new FrameInfoData();

            // The 260-character buffer bounds each string value, and longer values come back
            // truncated.
            StringBuilder sb = new StringBuilder(260);
            // The Key value becomes the dictionary key the renderers look frames up by, for
            // example "P" for the pickup frame.
            GetPrivateProfileString(entry, "Key", "", sb, (uint)sb.Capacity, iniPath);
            string key = sb.ToString();

            GetPrivateProfileString(entry, "FrameImageFile", "", sb, (uint)sb.Capacity, iniPath);
            data.FrameImageFile = sb.ToString();

            GetPrivateProfileString(entry, "Color", "", sb, (uint)sb.Capacity, iniPath);
            // Color names are matched by Color.FromName, for example "Red". An unrecognized name
            // yields a color whose ARGB value is 0.
            data.RankColor = Color.FromName(sb.ToString());

            GetPrivateProfileString(entry, "Text", "", sb, (uint)sb.Capacity, iniPath);
            data.Text = sb.ToString();

            // Dictionary.Add throws ArgumentException if two sections share a Key, including two
            // whose Key is empty.
            FrameInfoList.Add(key, data);
        }

        /// <summary>
        /// 文字情報一覧にデータを追加する
        /// </summary>
        private void AddTextInfoList(string iniPath, string entry, TextInfoKind kind)
        {
            TextInfoData data = new TextInfoData();

            // The 64-character buffer truncates longer font names.
            StringBuilder sb = new StringBuilder(64);
            GetPrivateProfileString(entry, "Font", "", sb, (uint)sb.Capacity, iniPath);
            data.FontName = sb.ToString();
            // FontSize is read as an integer, so only whole sizes come through, and an absent
            // value gives size 0.
            data.FontSize = GetPrivateProfileInt(entry, "FontSize", 0, iniPath);
            data.PosX = (int)GetPrivateProfileInt(entry, "PosX", 0, iniPath);
            data.PosY = (int)GetPrivateProfileInt(entry, "PosY", 0, iniPath);

            // Each kind is added only once per ReadIniFile call because TextInfoList is recreated
            // at the start of the call, so Add does not hit a duplicate.
            TextInfoList.Add(kind, data);
        }
    }
}
