/*
 * Reads the Settings.ini placed in the test output folder and checks the frame position, the frame
 * entries keyed by mark, and one text entry for each TextInfoKind. It then reads a sparse
 * temporary ini to check the defaults. Shipped and OutputDir are also used by ImageGenTests.
 */
using System;
using System.Drawing;
using System.IO;

using Xunit;

namespace SyumasGen.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// This is the test assembly's folder, where the build places Settings.ini and the frame
        /// images.
        /// </summary>
        internal static readonly string OutputDir = Path.GetDirectoryName(typeof(SettingsTests).Assembly.Location);

        /// <summary>
        /// The shipped Settings.ini, read as MainForm reads it.
        /// </summary>
        internal static Settings Shipped()
        {
            var option = new Settings();
            option.ReadIniFile(Path.Combine(OutputDir, "Settings.ini"));
            return option;
        }

        [Fact]
        public void ReadIniFile_OnTheShippedFile_GivesFramesAndEveryTextKind()
        {
            Settings option = Shipped();

            Assert.Equal(new Point(0, 284), option.FramePos);
            // The keys are expected in the file's order: U, D, S, P.
            Assert.Equal(new[] { "U", "D", "S", "P" }, option.FrameInfoList.Keys);
            FrameInfoData up = option.FrameInfoList["U"];
            Assert.Equal("frameU.png", up.FrameImageFile);
            Assert.Equal(Color.Red.ToArgb(), up.RankColor.ToArgb());
            Assert.Equal("↑0;↓0;→0", up.Text);
            foreach (FrameInfoData frame in option.FrameInfoList.Values)
            {
                // The file name is passed as the message, so a failure names the missing image.
                Assert.True(File.Exists(Path.Combine(OutputDir, frame.FrameImageFile)), frame.FrameImageFile);
            }

            // Every TextInfoKind value must get an entry, even kinds the file might leave out.
            Assert.Equal(Enum.GetValues(typeof(TextInfoKind)).Length, option.TextInfoList.Count);
            TextInfoData rank = option.TextInfoList[TextInfoKind.Rank];
            Assert.Equal("IPAGothic", rank.FontName);
            Assert.Equal(40f, rank.FontSize);
            Assert.Equal(10, rank.PosX);
            Assert.Equal(288, rank.PosY);
        }

        [Fact]
        public void ReadIniFile_GivesDefaultsForWhatTheFileLacks()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            // Only x under framepos and a font under TextRank are given, with \n line endings and
            // spaces around the equals sign.
            File.WriteAllText(path, "[framepos]\nx = 7\n\n[TextRank]\nFont=IPAGothic\n");

            var option = new Settings();
            option.ReadIniFile(path);

            // A missing y reads as 0 and missing frame sections give an empty list. A missing size
            // or a whole missing text section gives 0 and "" instead of failing.
            Assert.Equal(new Point(7, 0), option.FramePos);
            Assert.Empty(option.FrameInfoList);
            Assert.Equal("IPAGothic", option.TextInfoList[TextInfoKind.Rank].FontName);
            Assert.Equal(0f, option.TextInfoList[TextInfoKind.Rank].FontSize);
            Assert.Equal("", option.TextInfoList[TextInfoKind.Title].FontName);
        }
    }
}
