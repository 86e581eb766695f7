/*
 * Shows the MovimientoUC data as a local RDLC report for a unit number, a movement type and a date
 * range read from the query string. On the first request it parses the filters, with empty values
 * falling back to defaults. It then calls MovimientoCabeceraBL.MovimientoUC and binds the table to
 * MovimientoUC.rdlc. Postbacks do nothing here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Caltavan.Inv.BE;
using Caltavan.Inv.BL;

using Microsoft.Reporting.WebForms;






public partial class Consultas_ConsultaMovimientoUCVisor : System.Web.UI.Page
{
    DateTime fechaInicio, fechaFin;
    string unidadMedia;
    int tipoMovimiento;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            unidadMedia = Request.QueryString["NumeroUC"];
            // An empty TipoMovimiento becomes "0" before conversion: TipoMovimiento= gives 0 and
            // TipoMovimiento=3 gives 3. The key itself must be present.
            tipoMovimiento = Convert.ToInt32(Request.QueryString["TipoMovimiento"].ToString().Equals(string.Empty) ? "0" : Request.QueryString["TipoMovimiento"]);

            string auxFechaInicio, auxFechaFin;
            // Empty dates become DateTime.MinValue through a text round trip under the current
            // culture, the same way the search page builds them.
            if (!Request.QueryString["FechaInicio"].ToString().Equals(string.Empty))
                auxFechaInicio = Request.QueryString["FechaInicio"];
            else
            {
                auxFechaInicio = DateTime.MinValue.ToString();
            }

            fechaInicio = Convert.ToDateTime(auxFechaInicio);

            if (!Request.QueryString["FechaFin"].ToString().Equals(string.Empty))
                auxFechaFin = Request.QueryString["FechaFin"];
            else
            {
                auxFechaFin = DateTime.MinValue.ToString();
            }

            fechaFin = Convert.ToDateTime(auxFechaFin);




            DataTable dt = new MovimientoCabeceraBL().MovimientoUC(unidadMedia, tipoMovimiento, fechaInicio, fechaFin);
            // The name must match the dataset declared in MovimientoUC.rdlc, or the report
            // receives no data.
            ReportDataSource dataSource = new ReportDataSource("INVENTARIODataSet_MovimientoUC", dt);

            ReportViewer1.LocalReport.ReportPath = @"Consultas\MovimientoUC.rdlc";
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(dataSource);

            // The message is written into the response, and the empty report is still bound and
            // refreshed.
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");

            ReportViewer1.LocalReport.Refresh();

        }

    }


    public void ReportViewer1_Drillthrough(object sender, DrillthroughEventArgs e)
    {

    }



}
