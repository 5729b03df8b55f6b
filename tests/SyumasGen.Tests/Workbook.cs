/*
 * Builds .xls test workbooks with NPOI and reads them back through DataList.ReadFile. Sheets
 * returns sample data as a map from sheet name to rows of cell values, and tests edit that map
 * before reading. Read passes it to Write, which places the rows under a header row and saves the
 * book through Save into a temp file. The position of a value in its row array is the column
 * DataList sees.
 */
using System;
using System.Collections.Generic;
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace SyumasGen.Tests
{
    /// <summary>
    /// Writes ranking workbooks (.xls) for the tests: row 1 is a header, data from row 2.
    /// </summary>
    internal static class Workbook
    {
        /// <summary>
        /// Every date column uses this one value, so tests can compare read dates against it.
        /// </summary>
        internal static readonly DateTime Posted = new DateTime(2026, 11, 30);

        /// <summary>
        /// A workbook with every sheet that DataList reads, filled in.
        /// </summary>
        internal static Dictionary<string, object[][]> Sheets()
        {
            // The first out-of-range row has 0, blanks and a title. Then 21 rows follow, where i =
            // 1 gives 101, "↑1" and 49, up to i = 21 giving 121, "↑21" and 29.
            var outRange = new List<object[]> { new object[] { 0, null, null, null, "カテゴリ外圏外" } };
            for (int i = 1; i <= 21; i++)
            {
                outRange.Add(new object[] { 100 + i, "↑" + i, 50 - i, "", "圏外作品" + i });
            }

            // The second ranking row, the jogai "*" row and one pickup remark leave cells null to
            // exercise empty-cell handling.
            return new Dictionary<string, object[][]>
            {
                ["ranking"] = new[]
                {
                    new object[] { 1, "U", 3, "UP", 14.5, 16.5, "sm100", "rank1.avi", "一位の動画", 12345, 678, 9012, "作者A", Posted, "殿堂入り", 0, "Red", "", "" },
                    new object[] { 2, "S", 0, "STAY", 31, 15, "sm200", "rank2.avi", "二位の動画", 9000, 500, 8000, "作者B", Posted, null, null, null, null, null },
                },
                ["pickup"] = new[]
                {
                    new object[] { 1, 50, 20, "sm300", "ピックアップ動画", "作者C", Posted, "一枚目", null, "三枚目" },
                },
                ["cutin"] = new[]
                {
                    new object[] { "A", "第10週", "第1位", 1500, "", "備考" },
                    new object[] { "B", "第11週", "第2位", 1200, "前週比+3", "" },
                },
                ["jogai"] = new[]
                {
                    new object[] { "時間超過", "除外1", 800, 40, 3000, "作者D", "sm400", Posted },
                    new object[] { "*", null, null, null, null, null, null, null },
                    new object[] { "転載", "除外2", 700, 30, 2000, "作者E", "sm500", Posted },
                },
                ["summary"] = new[]
                {
                    new object[] { "今回", 1200, 35, 80 },
                    new object[] { "参加", 300, -5, null },
                },
                ["stage"] = new[]
                {
                    new object[] { "春香", 3, "Red", 2, "", 1, 1, "", 6, "" },
                },
                ["play_rank"] = new[]
                {
                    new object[] { "一位の動画", 1, 2, 678, 1, 9012 },
                },
                ["out_of_range_list"] = outRange.ToArray(),
            };
        }

        /// <summary>
        /// Reads the sheets back as MainForm does, through DataList.ReadFile.
        /// </summary>
        internal static DataList Read(Dictionary<string, object[][]> sheets)
        {
            var dataList = new DataList();
            dataList.ReadFile(Write(sheets), new Settings());
            return dataList;
        }

        internal static string Write(Dictionary<string, object[][]> sheets)
        {
            var book = new HSSFWorkbook();
            // NPOI stores dates as numbers, and only a date format lets a reader such as ExcelCom
            // tell them apart from plain numbers.
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy");

            foreach (var sheet in sheets)
            {
                ISheet s = book.CreateSheet(sheet.Key);
                // Row 0 holds a placeholder header, so the data starts on sheet row 2.
                s.CreateRow(0).CreateCell(0).SetCellValue("header");
                for (int r = 0; r < sheet.Value.Length; r++)
                {
                    IRow row = s.CreateRow(r + 1);
                    for (int c = 0; c < sheet.Value[r].Length; c++)
                    {
                        object v = sheet.Value[r][c];
                        // A null value leaves the cell uncreated, so it reads back as missing
                        // rather than as empty text.
                        if (v == null) continue;
                        ICell cell = row.CreateCell(c);
                        // Strings stay text and DateTime values get the date style. Any other
                        // value, such as an int, is stored as a double, so 12345 becomes 12345.0.
                        if (v is string) cell.SetCellValue((string)v);
                        else if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = dateStyle; }
                        else cell.SetCellValue(Convert.ToDouble(v));
                    }
                }
            }

            return Save(book);
        }

        /// <summary>
        /// Saves the workbook to a new .xls file in the temp folder and gives its path.
        /// </summary>
        internal static string Save(IWorkbook book)
        {
            // A GUID file name keeps tests that run in parallel from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (var stream = File.Create(path))
            {
                // The using block closes the file after writing, so it can be reopened for
                // reading.
                book.Write(stream);
            }
            return path;
        }
    }
}
