/*
 * Writes sample workbooks with the Workbook helper, reads them through DataList.ReadFile, and
 * checks what lands in each list. The tests cover parsed values, empty cells turning into empty
 * strings or zero, the row where reading stops, a missing sheet, and ExcelCom's rules for turning
 * a cell into text.
 */
using System;

using NPOI.HSSF.UserModel;
using Xunit;

namespace SyumasGen.Tests
{
    public class DataListTests
    {
        [Fact]
        public void ReadFile_ReadsEverySheetIntoItsList()
        {
            DataList dataList = Workbook.Read(Workbook.Sheets());

            // Two data rows give two entries, because the header row is not counted.
            Assert.Equal(2, dataList.RankingList.Count);
            RankingData first = dataList.RankingList[0];
            Assert.Equal(1, first.Rank);
            Assert.Equal("U", first.Mark);
            Assert.Equal(3, first.DiffRank);
            Assert.Equal(14.5f, first.StartSec);
            Assert.Equal("rank1.avi", first.FileName);
            Assert.Equal("一位の動画", first.Title);
            Assert.Equal(12345m, first.Pts);
            Assert.Equal(Workbook.Posted, first.Date);
            Assert.Equal("殿堂入り", first.Remarks);
            Assert.Equal("Red", first.PtsColor);
            RankingData second = dataList.RankingList[1];
            // The second ranking row leaves column 14 onward empty, and the test expects "" for
            // text and 0 for numbers rather than null.
            Assert.Equal("", second.Remarks);
            Assert.Equal(0, second.FrameYOffset);
            Assert.Equal("", second.PlayColor);

            PickupData pickup = Assert.Single(dataList.PickupList);
            Assert.Equal("ピックアップ動画", pickup.Title);
            Assert.Equal(Workbook.Posted, pickup.Date);
            // The pickup remark columns hold "一枚目", an empty cell, and "三枚目", so index 1 gives ""
            // and index 2 gives the third column.
            Assert.Equal("", pickup.GetRemarks(1));
            Assert.Equal("三枚目", pickup.GetRemarks(2));

            Assert.Equal(new[] { "A", "B" }, dataList.TakagiList.ConvertAll(c => c.Mark));
            Assert.Equal(1200m, dataList.TakagiList[1].Pts);
            // The jogai row that holds only "*" is still read, so a marker row like this does not
            // end the list.
            Assert.Equal(new[] { "時間超過", "*", "転載" }, dataList.JogaiList.ConvertAll(j => j.Category));
            // The second summary row keeps its negative value, and its missing fourth cell reads
            // as 0.
            Assert.Equal(-5m, dataList.SummaryList[1].LastWeekDiff);
            Assert.Equal(0m, dataList.SummaryList[1].NewVideos);
            Assert.Equal(1, Assert.Single(dataList.StageList).Center);
            Assert.Equal(9012m, Assert.Single(dataList.PlayRankList).Play);
            // One lead row plus 21 generated rows gives 22.
            Assert.Equal(22, dataList.OutRangeList.Count);
            Assert.Equal("カテゴリ外圏外", dataList.OutRangeList[0].Title);
        }

        [Fact]
        public void ReadFile_StopsAtTheFirstRowWhoseFirstCellIsEmpty()
        {
            var sheets = Workbook.Sheets();
            // Puts a row with an empty first cell between the two ranking rows. Only the first row
            // should then be read, even though the third row has data; the pickup check shows the
            // other sheets are unaffected.
            sheets["ranking"] = new[] { sheets["ranking"][0], new object[] { null, "S" }, sheets["ranking"][1] };

            DataList dataList = Workbook.Read(sheets);

            Assert.Single(dataList.RankingList);
            Assert.Single(dataList.PickupList);
        }

        [Fact]
        public void ReadFile_WithASheetMissing_FailsNamingIt()
        {
            var sheets = Workbook.Sheets();
            // ReadFile must fail with the sheet's name in the message rather than silently skip
            // the sheet.
            sheets.Remove("stage");

            var ex = Assert.ThrowsAny<Exception>(() => Workbook.Read(sheets));
            Assert.Contains("stage", ex.Message);
        }

        [Fact]
        public void GetValue_GivesNullForEmptyCells_AndTextForFilledOnes()
        {
            var book = new HSSFWorkbook();
            var row = book.CreateSheet("s").CreateRow(0);
            row.CreateCell(0).SetCellValue(2.5);
            // A cell created without a value is blank, so GetValue gives null for it.
            row.CreateCell(1);
            row.CreateCell(2).SetCellFormula("A1*2");
            // EvaluateAll stores each formula's result in the book. ExcelCom reads only that
            // cached value, so without this step the formula cell would not read "5".
            book.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            string path = Workbook.Save(book);

            using (var excel = new ExcelCom())
            {
                excel.OpenFile(path);
                excel.AvtivateSheet("s");
                // 2.5.ToString() uses the current culture, just as GetValue does when it formats
                // numbers.
                Assert.Equal(2.5.ToString(), excel.GetValue(1, 1));
                Assert.Null(excel.GetValue(1, 2));
                Assert.Equal("5", excel.GetValue(1, 3));
                // Column 4 was never created and row 2 does not exist, so both read as null.
                Assert.Null(excel.GetValue(1, 4));
                Assert.Null(excel.GetValue(2, 1));
                excel.Quit();
            }
        }
    }
}
