/*
 * Stand-in for Excel (Microsoft.Office.Interop.Excel), a host program that no registry serves: only
 * the members that the add-in calls. A workbook's data is read from a real .xlsx/.xlsm file through
 * ClosedXML. Application.Run can run no VBA: it writes the macro reference it was asked to run to
 * standard output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeLastCell = 11 }

    public class Application
    {
        /// <summary>The workbook the add-in works on; the host opens one and sets it here.</summary>
        public Workbook ActiveWorkbook { get; set; }

        public object Run(object macro)
        {
            Console.WriteLine("Application.Run " + macro);
            return null;
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook mappe;

        public Workbook(string datei)
        {
            mappe = new XLWorkbook(datei);
            Name = System.IO.Path.GetFileName(datei);
            Path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(datei));
            BuiltinDocumentProperties = new Dictionary<string, DocumentProperty>
            {
                ["Last Author"] = new DocumentProperty { Value = mappe.Properties.LastModifiedBy }
            };
        }

        public string Name { get; }

        public string Path { get; }

        public Dictionary<string, DocumentProperty> BuiltinDocumentProperties { get; }

        public Sheets Worksheets => new Sheets(mappe);

        /// <summary>The first sheet.</summary>
        public Worksheet ActiveSheet => new Worksheet(mappe.Worksheet(1));
    }

    public class DocumentProperty
    {
        public object Value { get; set; }
    }

    public class Sheets
    {
        private readonly XLWorkbook mappe;

        public Sheets(XLWorkbook mappe)
        {
            this.mappe = mappe;
        }

        /// <summary>A missing sheet throws, as Excel does.</summary>
        public Worksheet this[string name]
        {
            get
            {
                if (!mappe.TryGetWorksheet(name, out IXLWorksheet blatt))
                    throw new COMException("Invalid index. (Exception from HRESULT: 0x8002000B (DISP_E_BADINDEX))", unchecked((int)0x8002000B));
                return new Worksheet(blatt);
            }
        }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet blatt;

        public Worksheet(IXLWorksheet blatt)
        {
            this.blatt = blatt;
        }

        public Range Cells => new Range(blatt, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);

        /// <summary>Range[cell1, cell2] is the rectangle the two cells span.</summary>
        public Range Range => Cells;
    }

    public class Range : IEnumerable
    {
        private readonly IXLWorksheet blatt;
        private readonly int zeile1, spalte1, zeile2, spalte2;

        public Range(IXLWorksheet blatt, int zeile1, int spalte1, int zeile2, int spalte2)
        {
            this.blatt = blatt;
            this.zeile1 = zeile1;
            this.spalte1 = spalte1;
            this.zeile2 = zeile2;
            this.spalte2 = spalte2;
        }

        /// <summary>Counted from the range's top left, and allowed past its end as in Excel.</summary>
        public Range this[int row, int column] => new Range(blatt, zeile1 + row - 1, spalte1 + column - 1, zeile1 + row - 1, spalte1 + column - 1);

        public Range this[Range cell1, Range cell2] => new Range(blatt,
            Math.Min(cell1.zeile1, cell2.zeile1), Math.Min(cell1.spalte1, cell2.spalte1),
            Math.Max(cell1.zeile2, cell2.zeile2), Math.Max(cell1.spalte2, cell2.spalte2));

        public Range Cells => this;

        public int Row => zeile1;

        public int Count => (zeile2 - zeile1 + 1) * (spalte2 - spalte1 + 1);

        /// <summary>A double for a number, a string for text, null for an empty cell; a 1-based array for several cells.</summary>
        public dynamic Value
        {
            get
            {
                if (Count == 1)
                    return Wert(blatt.Cell(zeile1, spalte1));
                object[,] werte = (object[,])Array.CreateInstance(typeof(object), new[] { zeile2 - zeile1 + 1, spalte2 - spalte1 + 1 }, new[] { 1, 1 });
                for (int zeile = zeile1; zeile <= zeile2; zeile++)
                    for (int spalte = spalte1; spalte <= spalte2; spalte++)
                        werte[zeile - zeile1 + 1, spalte - spalte1 + 1] = Wert(blatt.Cell(zeile, spalte));
                return werte;
            }
        }

        public Interior Interior => new Interior(blatt.Cell(zeile1, spalte1).Style.Fill, blatt.Workbook);

        /// <summary>xlCellTypeLastCell: the cell at the last used row and the last used column.</summary>
        public Range SpecialCells(XlCellType type, object value)
        {
            int zeile = blatt.LastRowUsed(XLCellsUsedOptions.All)?.RowNumber() ?? 1;
            int spalte = blatt.LastColumnUsed(XLCellsUsedOptions.All)?.ColumnNumber() ?? 1;
            return new Range(blatt, zeile, spalte, zeile, spalte);
        }

        public IEnumerator GetEnumerator()
        {
            for (int zeile = 1; zeile <= zeile2 - zeile1 + 1; zeile++)
                for (int spalte = 1; spalte <= spalte2 - spalte1 + 1; spalte++)
                    yield return this[zeile, spalte];
        }

        private static object Wert(IXLCell zelle)
        {
            XLCellValue wert = zelle.Value;
            if (wert.IsBlank)
                return null;
            if (wert.IsNumber)
                return wert.GetNumber();
            return wert.ToString();
        }
    }

    public class Interior
    {
        public Interior(IXLFill fuellung, IXLWorkbook mappe)
        {
            if (fuellung.PatternType == XLFillPatternValues.None)
            {
                Color = 16777215;
                return;
            }
            XLColor farbe = fuellung.BackgroundColor;
            if (farbe.ColorType == XLColorType.Theme)
                farbe = mappe.Theme.ResolveThemeColor(farbe.ThemeColor);
            // Excel's colour number: red + green * 256 + blue * 65536
            Color = farbe.Color.R + farbe.Color.G * 256 + farbe.Color.B * 65536;
        }

        public double Color { get; }
    }
}
