/*
 * Shows the detail rows of one movement, chosen by the IdMOv query value, in the Movimiento.rdlc
 * local report, and fills it only on the first load.
 */
using System;
using System.Data;
using Caltavan.Inv.BL;

using Microsoft.Reporting.WebForms;

public partial class Consultas_ConsultarMovimientoVisor : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing IdMOv converts to 0, because Convert.ToInt32 of null is 0, so no rows come
            // back; a non-numeric value throws.
            DataTable dt = new MovimientoCabeceraBL().ConsultaMovimiento(Convert.ToInt32(Request.QueryString["IdMOv"]));
            ReportDataSource dataSource = new ReportDataSource("INVENTARIODataSet_Movimiento", dt);

            ReportViewer1.LocalReport.ReportPath = @"Consultas\Movimiento.rdlc";
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(dataSource);

            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");

            ReportViewer1.LocalReport.Refresh();
        }
    }
}
