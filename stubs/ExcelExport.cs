// Stand-in for Syncfusion Essential JS 1's Excel export (licensed, not served here): writes the rows and a chart of them with EPPlus.
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Syncfusion.JavaScript.DataVisualization.Models;
using Syncfusion.XlsIO;

namespace Syncfusion.EJ.Export
{
    public class ExcelExport
    {
        public void Export<T>(ChartProperties model, IEnumerable<T> data, string fileName, ExcelVersion version, object unused, string range)
        {
            ExcelPackage package = new ExcelPackage();
            ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
            ExcelRangeBase cells = sheet.Cells[range].LoadFromCollection(data, true);
            ExcelLineChart chart = (ExcelLineChart)sheet.Drawings.AddChart("Chart", eChartType.Line);
            chart.SetPosition(0, 0, cells.End.Column, 0);
            foreach (Series series in model.Series)
            {
                ExcelLineChartSerie serie = (ExcelLineChartSerie)chart.Series.Add(cells.Offset(1, 1, cells.Rows - 1, 1), cells.Offset(1, 0, cells.Rows - 1, 1));
                serie.LineColor = ColorTranslator.FromHtml(series.Fill);
            }
            HttpResponse response = HttpContext.Current.Response;
            response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            response.BinaryWrite(package.GetAsByteArray());
        }
    }
}

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// This stub defines only Excel2010, while Syncfusion's XlsIO ExcelVersion also has other
    /// members such as Excel2007 and Excel2013.
    /// </summary>
    public enum ExcelVersion
    {
        Excel2010
    }
}
