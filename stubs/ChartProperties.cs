// Stand-in for Syncfusion Essential JS 1's chart model (licensed, not served here): the members the site uses.
using System.Collections.Generic;

namespace Syncfusion.JavaScript.DataVisualization.Models
{
    public class ChartProperties
    {
        public ExportSettings ExportSettings { get; set; }
        public List<Series> Series { get; set; }
    }

    public class ExportSettings
    {
        public string FileName { get; set; }
    }

    public class Series
    {
        public string Fill { get; set; }
    }
}
