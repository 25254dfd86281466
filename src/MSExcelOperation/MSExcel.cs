/*
 * Controls Excel through late-bound reflection calls, so no Excel interop types are needed at
 * compile time. The constructor creates the application object and its Workbooks collection.
 * Workbooks_Open sets the current workbook and its Worksheets. Each sheet method looks up a sheet
 * by index into oSheet before reading or writing it. Sheet and save calls made before
 * Workbooks_Open throw on a null field. Teardown runs Workbook_Close, Workbooks_Close, then
 * App_Quit, each clearing its field.
 */
using System;
using System.Reflection;

namespace MSExcelOperation
{
    public class MSExcel
    {
        private object oApp;
        private object oBooks;
        private object oBook;
        private object oSheets;
        private object oSheet;

        public MSExcel()
        {
            Type app_type;
            try
            {
                app_type = Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
                // No COM (Mono): the Excel stand-in assembly beside the program takes its place.
                app_type = Type.GetType("Excel.Application, Excel", true);
            }
            oApp = Activator.CreateInstance(app_type);
            oBooks = oApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, oApp, null);
        }

        public void Workbooks_Open(string filename)
        {
            // The positional arguments follow Workbooks.Open: Missing.Value leaves UpdateLinks at
            // its default, and true sets ReadOnly, so the file opens read-only.
            oBook = oBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, oBooks, new object[] { filename, Missing.Value, true });
            oSheets = oBook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, oBook, null);
        }

        public int Sheets_GetSheetCount()
        {
            // Count comes back as a boxed number whose exact type is not fixed, so it goes through
            // ToString and int.Parse to become an int.
            return int.Parse(oSheets.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, oSheets, null).ToString());
        }

        public string Sheets_GetSheetName(int sheet_cnt)
        {
            // Worksheets.Item is 1-based: with three sheets, the valid values of sheet_cnt are 1,
            // 2 and 3.
            oSheet = oSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oSheets, new object[] { sheet_cnt });
            return oSheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, oSheet, null).ToString();
        }

        public object[,] Sheets_GetSheetValues(int sheet_cnt)
        {
            object range;
            oSheet = oSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oSheets, new object[] { sheet_cnt });
            range = oSheet.GetType().InvokeMember("UsedRange", BindingFlags.GetProperty, null, oSheet, null);
            // The array from Value is 1-based in both dimensions. A range of one cell gives that
            // cell's value alone, which becomes a 1 x 1 array of the same form.
            object value = range.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, range, null);
            // An empty sheet's used range is one empty cell, so its null value lands in
            // one_cell[1,1].
            if (!(value is object[,]))
            {
                object[,] one_cell = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
                one_cell[1, 1] = value;
                return one_cell;
            }
            return (object[,])value;
        }

        public void Sheets_SetSheetValues(int sheet_cnt, string cells, object[] vals)
        {
            object range;
            oSheet = oSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oSheets, new object[] { sheet_cnt });
            range = oSheet.GetType().InvokeMember("range", BindingFlags.GetProperty, null, oSheet, new object[] { cells , Missing.Value});
            // vals is the argument list of the call, not the cell data: its last element is the
            // value assigned, as in new object[] { data }.
            range.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, range, vals);
        }

        public void Workbook_SaveAs(string filename)
        {
            // With both alerts off, SaveAs onto an existing file overwrites it without a prompt,
            // and they stay off afterwards.
            oApp.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, oApp, new object[] { false });
            oApp.GetType().InvokeMember("AlertBeforeOverwriting", BindingFlags.SetProperty, null, oApp, new object[] { false });
            oBook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, oBook, new object[] { filename });
        }

        public void Workbook_Close(bool save_changes)
        {
            // The IsComObject check skips the release when the type came from the managed
            // assembly, which holds no COM reference.
            oBook.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, oBook, new object[] { save_changes });
            if (System.Runtime.InteropServices.Marshal.IsComObject(oBook))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oBook);
            oBook = null;
        }

        public void Workbooks_Close()
        {
            // Closes every workbook still open. oBooks is null afterwards, so Workbooks_Open
            // cannot be called again on this instance.
            oBooks.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, oBooks, null);
            if (System.Runtime.InteropServices.Marshal.IsComObject(oBooks))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oBooks);
            oBooks = null;
        }

        public void App_Quit()
        {
            oApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, oApp, null);
            if (System.Runtime.InteropServices.Marshal.IsComObject(oApp))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oApp);
            oApp = null;
            // Lets the runtime finalize wrappers that were never released explicitly, such as
            // oSheets and oSheet.
            GC.Collect();
        }
    }
}
