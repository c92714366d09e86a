/*
 * An MVC controller that serves two pages and an action exporting a chart to an Excel workbook.
 * ExportChart rebuilds the chart model from JSON with ConvertChartObject, sets the first series
 * colour, and passes the chart, five fixed rows and a file name to ExcelExport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Syncfusion.JavaScript.DataVisualization.Models;
using Syncfusion.EJ.Export;

namespace WebApplication2.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public void ExportChart(string Data, string ChartModel)
        {
            List<ExportChartData> list = new List<ExportChartData>();
            list.Add(new ExportChartData("John", 10.0));
            list.Add(new ExportChartData("Jake", 12.0));
            list.Add(new ExportChartData("Peter", 18.0));
            list.Add(new ExportChartData("James", 11.0));
            list.Add(new ExportChartData("Mary", 9.7));

            // The JSON must supply ExportSettings and at least one series, or the next lines fail.
            ChartProperties ChartObj = ConvertChartObject(ChartModel);

            string filename = ChartObj.ExportSettings.FileName;

            ExcelExport excelExport = new ExcelExport();
            // Indexing Series[0] throws if the model has no series.
            ChartObj.Series[0].Fill = "#4286f4";

            // The ".xlsx" extension is appended to the name from the model's export settings.
            excelExport.Export(ChartObj, list, filename + ".xlsx", Syncfusion.XlsIO.ExcelVersion.Excel2010, null, "A1:B1");

        }

        private ChartProperties ConvertChartObject(string ChartModel)
        {
            JavaScriptSerializer pageSerializer = new JavaScriptSerializer();

            // Deserializing to IEnumerable yields the top-level JSON object as key/value pairs.
            IEnumerable ieobj = (IEnumerable)pageSerializer.Deserialize(ChartModel, typeof(IEnumerable));

            ChartProperties ChartObj = new ChartProperties();

            foreach (KeyValuePair<string, object> pair in ieobj)
            {
                // Keys are matched to public instance properties ignoring case, so "series" sets
                // Series; keys with no match are skipped.
                if (ChartObj.GetType().GetProperty(pair.Key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase) != null)
                {
                    System.Reflection.PropertyInfo pobj = ChartObj.GetType().GetProperty(pair.Key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);

                    Type type = pobj.PropertyType;

                    // Each value is serialized again and then deserialized as the property's own
                    // type, turning nested dictionaries and arrays into typed objects.
                    string json = pageSerializer.Serialize(pair.Value);

                    object deserializedObject = pageSerializer.Deserialize(json, type);

                    pobj.SetValue(ChartObj, deserializedObject, null);
                }
            }
            return ChartObj;
        }
    }

    /// <summary>
    /// One exported row holding a text label and a number.
    /// </summary>
    public class ExportChartData
    {
        public ExportChartData(string xval, double yvalue1)
        {
            this.Xvalue = xval;
            this.YValue1 = yvalue1;
        }
        public string Xvalue { get; set; }
        public double YValue1 { get; set; }
    }

}
