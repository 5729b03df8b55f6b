/*
 * Runs ImageGen.Genarate on the sample workbook with the shipped settings and checks the PNG files
 * it writes. The files go into the frame folder beside the program. The constructor and Dispose
 * clear that folder of PNGs before and after each test, so every test sees only its own output.
 * Option points the frame image paths at the test build's output folder, where the art is copied.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace SyumasGen.Tests
{
    public class ImageGenTests : IDisposable
    {
        // Genarate writes into frame/ beside the program; under dotnet test that is the test host's folder.
        private readonly string _frameDir = Path.Combine(Application.StartupPath, "frame");
        /// <summary>
        /// Records whether the folder already existed, so Dispose removes it only when this test
        /// created it.
        /// </summary>
        private readonly bool _madeFrameDir;

        public ImageGenTests()
        {
            _madeFrameDir = !Directory.Exists(_frameDir);
            Directory.CreateDirectory(_frameDir);
            foreach (string file in Directory.GetFiles(_frameDir, "*.png")) File.Delete(file);
        }

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(_frameDir, "*.png")) File.Delete(file);
            if (_madeFrameDir) Directory.Delete(_frameDir);
        }

        /// <summary>
        /// The shipped settings, with the frame art found where the test's build put it.
        /// </summary>
        private static Settings Option()
        {
            Settings option = SettingsTests.Shipped();
            foreach (string key in option.FrameInfoList.Keys.ToList())
            {
                FrameInfoData frame = option.FrameInfoList[key];
                frame.FrameImageFile = Path.Combine(SettingsTests.OutputDir, frame.FrameImageFile);
                // The changed entry is stored back under the same key, so the new path takes
                // effect whether FrameInfoData is a struct or a class.
                option.FrameInfoList[key] = frame;
            }
            return option;
        }

        [Fact]
        public void Genarate_WritesEveryKindOfImage()
        {
            using (var imageGen = new ImageGen())
            {
                imageGen.Genarate(Workbook.Read(Workbook.Sheets()), Option());
            }

            // The names are sorted so the check does not depend on the order the directory lists
            // files. The expected list has one frame and one text image per ranking row, two
            // cut-in texts, and pickup text only for the filled remark columns 1 and 3.
            string[] written = Directory.GetFiles(_frameDir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[]
            {
                "cutinText1.png", "cutinText2.png",
                "jogaiList1.png", "jogaiList2.png",
                "outRangeList1.png", "outRangeList2.png",
                "pickupFrame1.png", "pickupText1_1.png", "pickupText1_3.png",
                "playRank.png",
                "rankingFrame1.png", "rankingFrame2.png", "rankingText1.png", "rankingText2.png",
                "summary.png",
            }, written);

            using (var frame = new Bitmap(Path.Combine(_frameDir, "rankingFrame1.png")))
            using (var text = new Bitmap(Path.Combine(_frameDir, "rankingText1.png")))
            {
                // A ranking frame is full base size, with (500, 380) expected to be white and
                // (500, 5) fully transparent. The text image must be wider than 20 pixels but
                // narrower than the frame.
                Assert.Equal(new Size(ImageGen._BaseWidth, ImageGen._BaseHeight), frame.Size);
                Assert.Equal(Color.White.ToArgb(), frame.GetPixel(500, 380).ToArgb());
                Assert.Equal(0, frame.GetPixel(500, 5).A);
                Assert.True(text.Width > 20 && text.Width < ImageGen._BaseWidth);
            }
        }

        [Fact]
        public void Genarate_WithAnUnknownColorName_DrawsTheValueInBlack()
        {
            // An empty colour and an unknown name must give byte-identical images, which means an
            // unknown name falls back to the default.
            Assert.Equal(DrawWithColor(""), DrawWithColor("NoSuchColor"));
        }

        /// <summary>
        /// Draws with the given colour for the first ranking row's mylist and the stage's pair count.
        /// </summary>
        private string[] DrawWithColor(string color)
        {
            var sheets = Workbook.Sheets();
            // Column 17 of the first ranking row and column 4 of the stage row are the colour
            // cells for the mylist value and the pair count.
            sheets["ranking"][0][17] = color;
            sheets["stage"][0][4] = color;
            using (var imageGen = new ImageGen())
            {
                imageGen.Genarate(Workbook.Read(sheets), Option());
            }
            // Each image is read back as Base64 text so that two runs can be compared as plain
            // strings.
            return new[] { "rankingFrame1.png", "summary.png" }
                .Select(f => Convert.ToBase64String(File.ReadAllBytes(Path.Combine(_frameDir, f)))).ToArray();
        }

        [Fact]
        public void Genarate_WithAnUnknownCutinMark_Fails()
        {
            var sheets = Workbook.Sheets();
            // Changes the second cut-in mark from B to C, which no frame or cut-in kind is
            // expected to accept.
            sheets["cutin"][1][0] = "C";

            using (var imageGen = new ImageGen())
            {
                var ex = Assert.ThrowsAny<Exception>(() => imageGen.Genarate(Workbook.Read(sheets), Option()));
                Assert.Contains("無効な識別子", ex.Message);
            }
            // The failure has to come before the second cut-in image is written.
            Assert.False(File.Exists(Path.Combine(_frameDir, "cutinText2.png")));
        }
    }
}
