// Stand-in for Excel, a host program these machines lack (and Mono has no COM). It holds only the
// members of Excel's object model that MSExcel.cs calls by name through late binding, and does the
// work on the real workbook file with NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Excel
{
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool DisplayAlerts { get; set; }

        public bool AlertBeforeOverwriting { get; set; }

        public void Quit()
        {
            workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> opened = new List<Workbook>();

        /// <summary>
        /// updateLinks and readOnly are ignored here, unlike Excel, where readOnly true opens the
        /// workbook read-only.
        /// </summary>
        public Workbook Open(string filename, object updateLinks = null, bool readOnly = false)
        {
            Workbook book;
            using (FileStream stream = File.OpenRead(filename))
            {
                book = new Workbook(filename, WorkbookFactory.Create(stream));
            }
            opened.Add(book);
            return book;
        }

        public void Close()
        {
            foreach (Workbook book in opened)
            {
                book.Close(false);
            }
            opened.Clear();
        }
    }

    public class Workbook
    {
        private readonly string filename;
        private IWorkbook book;

        internal Workbook(string filename, IWorkbook book)
        {
            this.filename = filename;
            this.book = book;
        }

        public Worksheets Worksheets
        {
            get { return new Worksheets(book); }
        }

        /// <summary>
        /// Unlike Excel, SaveAs leaves the workbook tied to its opened path, so a later Close(true)
        /// writes there, not to the new name.
        /// </summary>
        public void SaveAs(string filename)
        {
            using (FileStream stream = File.Create(filename))
            {
                book.Write(stream);
            }
        }

        public void Close(bool saveChanges)
        {
            if (book == null)
            {
                return;
            }
            if (saveChanges)
            {
                SaveAs(filename);
            }
            book.Close();
            book = null;
        }
    }

    public class Worksheets
    {
        private readonly IWorkbook book;

        internal Worksheets(IWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        /// <summary>1-based, as Excel's.</summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet(book.GetSheetAt(index - 1)); }
        }
    }

    public class Worksheet
    {
        private readonly ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }

        /// <summary>From A1 to the last used row and column.</summary>
        public Range UsedRange
        {
            // Excel's UsedRange starts at the first used cell; this one always starts at A1, so
            // data that begins lower or further right comes with leading empty cells.
            get
            {
                int last_col = 0;
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null)
                    {
                        last_col = Math.Max(last_col, (int)row.LastCellNum);
                    }
                }
                return new Range(sheet, 0, 0, sheet.LastRowNum + 1, Math.Max(last_col, 1));
            }
        }

        /// <summary>One cell such as "C12"; the second argument (Missing.Value from MSExcel) is not used.</summary>
        [IndexerName("range")]
        public Range this[object cell1, object cell2 = null]
        {
            get
            {
                CellReference cell = new CellReference(cell1.ToString());
                return new Range(sheet, cell.Row, cell.Col, 1, 1);
            }
        }
    }

    public class Range
    {
        private readonly ISheet sheet;
        private readonly int first_row;
        private readonly int first_col;
        private readonly int rows;
        private readonly int cols;

        internal Range(ISheet sheet, int first_row, int first_col, int rows, int cols)
        {
            this.sheet = sheet;
            this.first_row = first_row;
            this.first_col = first_col;
            this.rows = rows;
            this.cols = cols;
        }

        /// <summary>
        /// Get: object[,] with lower bounds 1, empty cells null, numbers as double, text as string;
        /// a range of one cell gives that cell's value alone, as Excel does.
        /// Set: writes the value into the range's first cell.
        /// </summary>
        public object Value
        {
            get
            {
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, cols }, new int[] { 1, 1 });
                for (int r = 0; r < rows; r++)
                {
                    IRow row = sheet.GetRow(first_row + r);
                    for (int c = 0; row != null && c < cols; c++)
                    {
                        values[r + 1, c + 1] = cell_value(row.GetCell(first_col + c));
                    }
                }
                return (rows == 1 && cols == 1) ? values[1, 1] : values;
            }
            // Excel writes an assigned value into every cell of the range and keeps numbers
            // numeric; this stub fills only the first cell, always as text.
            set
            {
                IRow row = sheet.GetRow(first_row) ?? sheet.CreateRow(first_row);
                ICell cell = row.GetCell(first_col) ?? row.CreateCell(first_col);
                cell.SetCellValue(value.ToString());
            }
        }

        private static object cell_value(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            CellType type = (cell.CellType == CellType.Formula) ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return (cell.StringCellValue == "") ? null : cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }
    }
}
