// 替代品：Microsoft Excel（宿主程序）不在本机。这里只提供frmInputDataToExcel的ExportExcel和
// ExportExcelUseSql调用到的Microsoft.Office.Interop.Excel成员，让代码能运行：单元格的值记在内存中，
// SaveAs把它们按行写成以制表符分隔的文本，不做任何格式；打开的工作簿只记下密码，Save不改动文件
// （没有Excel就不能给工作簿加密）。
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        Range Cells { get; }
        Range get_Range(object cell1, object cell2);
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public Workbooks Workbooks { get { return _workbooks; } }
        public Range Cells { get { return new Range(null, 0, 0); } }

        public Range get_Range(object cell1, object cell2)
        {
            return new Range(null, 0, 0);
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }

        public Workbook Open(string filename)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Sheets _worksheets = new Sheets();

        public Sheets Worksheets { get { return _worksheets; } }
        public string Password { get; set; }

        public void Save()
        {
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly Worksheet _sheet = new Worksheet();

        public object this[object index] { get { return _sheet; } }
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Values = new SortedDictionary<int, SortedDictionary<int, object>>();

        public Range Cells { get { return new Range(this, 0, 0); } }

        public Range get_Range(object cell1, object cell2)
        {
            return new Range(null, 0, 0);
        }

        public void SaveAs(string filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            File.WriteAllLines(filename, Values.Values.Select(row => string.Join("\t", row.Values)));
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row;
        private readonly int _column;

        internal Range(Worksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
            Interior = new Interior();
            Font = new Font();
        }

        /// <summary>
        /// 取得单元格，或给单元格赋值
        /// </summary>
        public object this[object row, object column]
        {
            get { return new Range(_sheet, (int)row, (int)column); }
            set
            {
                if (_sheet == null)
                    return;
                if (!_sheet.Values.ContainsKey((int)row))
                    _sheet.Values[(int)row] = new SortedDictionary<int, object>();
                _sheet.Values[(int)row][(int)column] = value;
            }
        }

        public object HorizontalAlignment { get; set; }
        public object ColumnWidth { get; set; }
        public object NumberFormat { get; set; }
        public Interior Interior { get; private set; }
        public Font Font { get; private set; }

        public void Merge(object across)
        {
        }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }
    }
}
