/*
 * Reads cell values from an Excel workbook file through NPOI. OpenFile loads the workbook and
 * selects its active sheet, AvtivateSheet can switch to a sheet by name, and GetValue turns one
 * cell of the current sheet into text. The workbook and current sheet live in two fields that
 * every call shares, so OpenFile must run before the other methods. Quit closes the workbook,
 * while Dispose only drops the references, which is why the tests call Quit inside their using
 * block.
 */
using System;
using System.IO;

using NPOI.SS.UserModel;

namespace SyumasGen
{
    /// <summary>
    /// Excelファイルを読み込むクラスです。
    /// ExcelのCOM操作の代わりに、NPOIでファイルを直接読み込みます。
    /// </summary>
    internal class ExcelCom : IDisposable
    {
        private IWorkbook _workbook;
        private ISheet _sheet;

        /// <summary>
        /// Excelファイルを開きます。
        /// </summary>
        public void OpenFile(string path)
        {
            // FileShare.ReadWrite lets the file be opened even while another program still has it
            // open for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                _workbook = WorkbookFactory.Create(stream);
            }
            // Starts on the sheet the file marks as active; AvtivateSheet can replace it.
            _sheet = _workbook.GetSheetAt(_workbook.ActiveSheetIndex);
        }

        /// <summary>
        /// 名前で指定したシートを読み込み対象にします。
        /// </summary>
        public void AvtivateSheet(string name)
        {
            _sheet = _workbook.GetSheet(name);
            // GetSheet gives null for an unknown name, and throwing here with that name keeps the
            // error from surfacing later as a null reference in GetValue.
            if (_sheet == null)
            {
                throw new ArgumentException("シート「" + name + "」がありません。");
            }
        }

        /// <summary>
        /// セルの値を文字列で取得します。行と列は1から数えます。空のセルはnullです。
        /// </summary>
        public string GetValue(int row, int col)
        {
            // NPOI rows and cells are zero-based, so GetValue(1, 1) reads index 0, 0, which is
            // cell A1. A row or cell that was never created comes back null and is reported as
            // null, the same as a blank cell.
            IRow r = _sheet.GetRow(row - 1);
            ICell cell = (r == null) ? null : r.GetCell(col - 1);
            if (cell == null)
            {
                return null;
            }

            // For a formula the type of its cached result is used, so the value saved with the
            // file is read and nothing is recalculated. In the test, A1*2 with A1 = 2.5 reads as
            // "5".
            CellType type = (cell.CellType == CellType.Formula) ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    // Date-formatted numbers come out as DateTime.ToString text and other numbers
                    // as double.ToString, both in the current culture.
                    return DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue.ToString() : cell.NumericCellValue.ToString();
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                case CellType.Blank:
                    return null;
                default:
                    // Any other type, such as an error cell, falls back to NPOI's own text for the
                    // cell.
                    return cell.ToString();
            }
        }

        /// <summary>
        /// ブックを閉じます。
        /// </summary>
        public void Quit()
        {
            if (_workbook != null)
            {
                _workbook.Close();
            }
        }

        /// <summary>
        /// ブックを解放します。
        /// </summary>
        public void Dispose()
        {
            _sheet = null;
            _workbook = null;
        }
    }
}
