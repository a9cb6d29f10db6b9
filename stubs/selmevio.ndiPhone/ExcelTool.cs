// Stand-in for the program's Excel automation (selmevio.ndiPhone.ExcelTool): reads and writes .xls
// files through NPOI instead of Excel. Rows and columns count from 1, as in Excel.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace selmevio.ndiPhone
{
    public class ExcelTool : IDisposable
    {
        private HSSFWorkbook book;
        private ISheet sheet;

        /// <summary>Starts a new workbook with one sheet.</summary>
        public bool CreateSheet()
        {
            book = new HSSFWorkbook();
            sheet = book.CreateSheet("Sheet1");
            return true;
        }

        public void SetCell(int row, int column, string text)
        {
            Cell(row, column).SetCellValue(text);
        }

        /// <summary>Gives the cells of the block the number format, e.g. "@" for text.</summary>
        public void SetCellsNumberFormatLocal(int row1, int column1, int row2, int column2, string format)
        {
            ICellStyle style = book.CreateCellStyle();
            style.DataFormat = book.CreateDataFormat().GetFormat(format);
            for (int row = row1; row <= row2; row++)
                for (int column = column1; column <= column2; column++)
                    Cell(row, column).CellStyle = style;
        }

        public bool Save(string file)
        {
            try
            {
                using (FileStream stream = File.Create(file))
                    book.Write(stream);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>Reads the first sheet of an .xls file.</summary>
        public bool Open(string file)
        {
            try
            {
                using (FileStream stream = File.OpenRead(file))
                    book = new HSSFWorkbook(stream);
                sheet = book.GetSheetAt(0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The number of rows up to the last row holding text (0 for an empty sheet).</summary>
        public int GetCount()
        {
            for (int row = sheet.LastRowNum; row >= 0; row--)
            {
                IRow r = sheet.GetRow(row);
                if (r != null && r.Cells.Exists(c => c.ToString().Length > 0))
                    return row + 1;
            }
            return 0;
        }

        /// <summary>The cell's text, or null for a cell never written.</summary>
        public string GetCell(int row, int column)
        {
            IRow r = sheet.GetRow(row - 1);
            ICell cell = r == null ? null : r.GetCell(column - 1);
            return cell == null ? null : cell.ToString();
        }

        private ICell Cell(int row, int column)
        {
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            return r.GetCell(column - 1) ?? r.CreateCell(column - 1);
        }

        public void Dispose()
        {
            if (book != null)
                book.Close();
        }
    }
}
