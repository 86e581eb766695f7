/*
 * Shows the MovimientoPrecintos data for a unit number and a date range as a local RDLC report,
 * taking its filters from the query string built by the search page. Parsing, querying and binding
 * happen only on the first request. The fields carry values only within that request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Caltavan.Inv.BE;
using Caltavan.Inv.BL;

using Microsoft.Reporting.WebForms;







public partial class Consultas_ConsultaMovimientoPrecintoVisor : System.Web.UI.Page
{
    DateTime fechaInicio, fechaFin;
    string unidadMedia;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            unidadMedia = Request.QueryString["NumeroUC"];

            string auxFechaInicio, auxFechaFin;
            // FechaInicio and FechaFin must be present in the query string. An empty value becomes
            // DateTime.MinValue, so FechaFin= yields 01/01/0001.
            if (!Request.QueryString["FechaInicio"].ToString().Equals(string.Empty))
                auxFechaInicio = Request.QueryString["FechaInicio"].ToString();
            else
            {
                auxFechaInicio = DateTime.MinValue.ToString();
            }

            fechaInicio = Convert.ToDateTime(auxFechaInicio);

            if (!Request.QueryString["FechaFin"].ToString().Equals(string.Empty))
                auxFechaFin = Request.QueryString["FechaFin"].ToString();
            else
            {
                auxFechaFin = DateTime.MinValue.ToString();
            }
            fechaFin = Convert.ToDateTime(auxFechaFin);

            DataTable dt = new MovimientoCabeceraBL().MovimientoPrecintos(unidadMedia, fechaInicio, fechaFin);
            // The name must match the dataset name declared in MovimientoPrecintos.rdlc, or the
            // report receives no data.
            ReportDataSource dataSource = new ReportDataSource("INVENTARIODataSet_MovimientoPrecinto", dt);

            ReportViewer1.LocalReport.ReportPath = @"Consultas\MovimientoPrecintos.rdlc";
            // Clearing first leaves exactly one data source on the report.
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(dataSource);

            // With no rows, the message is written into the response and the empty report is still
            // rendered.
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");

            ReportViewer1.LocalReport.Refresh();

        }

    }


    public void ReportViewer1_Drillthrough(object sender, DrillthroughEventArgs e)
    {

    }



}
