/*
 * Shows barcode data from InventarioCabeceraBL as a local RDLC report, choosing between two
 * lookups based on the query string. With an IdUnidad key it loads one inventoried unit. Without
 * that key it lists the units that match a unit number and four numeric filters. Both results feed
 * the same CodigoBarras.rdlc dataset, and only on the first request.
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

public partial class Consultas_ConsultaUCVisor : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataTable dt;
            string unidadMedia;
            int fondoDoc;
            int seccion;
            int serie;
            int subserie;
            int idUnidadInventariada;
            
            // Whether the IdUnidad key is present, not its value, picks the branch.
            if (Request.QueryString["IdUnidad"] == null)
            {
                unidadMedia = Request.QueryString["NumeroUC"];
                // A missing key reads as null, which Convert.ToInt32 turns into 0. A URL with only
                // NumeroUC therefore passes 0 for all four filters.
                fondoDoc = Convert.ToInt32(Request.QueryString["FondoDoc"]);
                seccion = Convert.ToInt32(Request.QueryString["Seccion"]);
                serie = Convert.ToInt32(Request.QueryString["Serie"]);
                subserie = Convert.ToInt32(Request.QueryString["SubSerie"]);

                dt = new InventarioCabeceraBL().ConsultaUCCodigoBarrasList(unidadMedia, fondoDoc, seccion, serie, subserie);
            }
            else
            {
                idUnidadInventariada = Convert.ToInt32(Request.QueryString["IdUnidad"]);
                                
                dt=new InventarioCabeceraBL().ConsultaUCCodigoBarras(idUnidadInventariada);
            }            
            
            // Both branches feed this one dataset, whose name must match the one in
            // CodigoBarras.rdlc.
            ReportDataSource dataSource = new ReportDataSource("INVENTARIODataSet_CodigoBarras", dt);

            ReportViewer1.LocalReport.ReportPath = @"Consultas\CodigoBarras.rdlc";
            ReportViewer1.LocalReport.DataSources.Clear();
            ReportViewer1.LocalReport.DataSources.Add(dataSource);

            // With no rows, a message is written into the response and the empty report is still
            // rendered.
            if (dt.Rows.Count == 0)
                Response.Write("No existen datos!");

            ReportViewer1.LocalReport.Refresh();

        }

    }

}
