// Stand-in for the ReportViewer of Microsoft.Reporting.WebForms, a renderer that no registry here
// serves: it reads the data sets of the .rdlc and shows each one as an HTML table of its fields.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);

    public class DrillthroughEventArgs : EventArgs
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Name and Value can only be set through the constructor here, unlike the real class,
        /// where both properties are settable.
        /// </summary>
        public string Name { get; }
        public object Value { get; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        // The report is read and drawn anew on every render, so there is nothing to refresh.
        public void Refresh()
        {
        }
    }

    public class ReportViewer : WebControl
    {
        /// <summary>
        /// This event is declared but never raised in this stub, unlike the real ReportViewer,
        /// which raises it when a drillthrough link is clicked.
        /// </summary>
        public event DrillthroughEventHandler Drillthrough;
        public LocalReport LocalReport { get; } = new LocalReport();

        protected override void RenderContents(HtmlTextWriter writer)
        {
            XDocument reporte = XDocument.Load(HttpContext.Current.Server.MapPath("~/" + LocalReport.ReportPath.Replace('\\', '/')));
            foreach (XElement conjunto in reporte.Descendants("DataSet"))
            {
                string nombre = conjunto.Attribute("Name").Value;
                ReportDataSource origen = LocalReport.DataSources.Find(d => d.Name == nombre);
                if (origen == null)
                {
                    writer.Write("Falta el origen de datos del conjunto '" + HttpUtility.HtmlEncode(nombre) + "'.");
                    continue;
                }
                writer.Write("<table border=\"1\"><tr>");
                foreach (XElement campo in conjunto.Descendants("Field"))
                    writer.Write("<th>" + HttpUtility.HtmlEncode(campo.Attribute("Name").Value) + "</th>");
                writer.Write("</tr>");
                foreach (DataRow fila in ((DataTable)origen.Value).Rows)
                {
                    writer.Write("<tr>");
                    foreach (XElement campo in conjunto.Descendants("Field"))
                        writer.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(fila[campo.Element("DataField").Value])) + "</td>");
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
        }
    }
}
