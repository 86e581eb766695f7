/*
 * Lets a user filter movement records by a unit number and a date range, shows them in a paged
 * grid and opens pop-up windows for a single movement or for a printable report. CargarData reads
 * the three filter boxes, turns empty dates into DateTime.MinValue and binds the result of
 * MovimientoCabeceraBL.MovimientoPrecintos to gvw_Datos. The first load, the search button and
 * page changes all go through CargarData. Button2_Click parses the same filters but passes them in
 * a query string to ConsultaMovimientoPrecintoVisor.aspx, whose keys it must match. Two pop-up
 * calendars fill the date boxes through Anthem callbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Caltavan.Inv.BL;
using Caltavan.Inv.BE;
using Anthem;

public partial class Inventario_ConsultaInventario : System.Web.UI.Page
{
    /// <summary>
    /// Created anew in every Page_Load, so each request, postbacks included, has an instance before
    /// any event handler uses it.
    /// </summary>
    MovimientoCabeceraBL objMovimientoCabeceraBL;
    protected void Page_Load(object sender, EventArgs e)
    {
        objMovimientoCabeceraBL = new MovimientoCabeceraBL();
        Util.ValidarUsuarioAcceso("ConsultarMovimientoPrecinto.aspx");// Validar Acceso a la Pagina
        Master.SetMapPath("Consultas > Movimientos de Precintos");

        // Only the first request binds here; on postbacks the grid is rebound by the handler that
        // needs it, such as the search or paging events.
        if (!IsPostBack)
        {
            CargarData();

        }
    }

    private void CargarData()
    {

        DateTime fechaInicio, fechaFin;
        string unidadMedia;

        string auxFechaInicio, auxFechaFin;
        if (!txtFechaInicio.Text.Equals(string.Empty))
            auxFechaInicio = txtFechaInicio.Text;
        else
        {
            // An empty start box becomes DateTime.MinValue by formatting it to text and parsing it
            // back below, so an empty box yields 01/01/0001. Both conversions use the current
            // culture.
            auxFechaInicio = DateTime.MinValue.ToString();
        }
        fechaInicio = Convert.ToDateTime(auxFechaInicio);

        if (!txtFechaFin.Text.Equals(string.Empty))
            auxFechaFin = txtFechaFin.Text;
        else
        {
            auxFechaFin = DateTime.MinValue.ToString();
        }
        fechaFin = Convert.ToDateTime(auxFechaFin);

        unidadMedia = txt_numeroUC.Text;


        // The query runs again on every call, so the grid shows the rows for what the boxes hold
        // now rather than earlier results.
        gvw_Datos.DataSource = objMovimientoCabeceraBL.MovimientoPrecintos(unidadMedia, fechaInicio, fechaFin);
        gvw_Datos.DataBind();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        CargarData();
    }

    protected void gvw_Datos_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before CargarData rebinds, or the grid would redraw the old
        // page.
        gvw_Datos.PageIndex = e.NewPageIndex;
        CargarData();
    }

    protected void gvw_Datos_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Cell 1 holds the movement id. gvw_Datos_RowCreated hides it, but its text is still on
        // the server, so it can be read here.
        string id = gvw_Datos.Rows[e.NewEditIndex].Cells[1].Text;

        Anthem.Manager.RegisterClientScriptBlock(this.GetType(), "_confirm_", "window.open('ConsultarMovimientoVisor.aspx?IdMOv=" + id + "');", false);

        // -1 is the index for no row, so the edit button only opens the viewer window and no row
        // is switched into edit mode.
        e.NewEditIndex = -1;
    }


    protected void Button2_Click(object sender, EventArgs e)
    {
        string numeroUC = txt_numeroUC.Text;

        DateTime fechaInicio, fechaFin;

        string url;
        string auxFechaInicio, auxFechaFin;
        if (!txtFechaInicio.Text.Equals(string.Empty))
            auxFechaInicio = txtFechaInicio.Text;
        else
        {
            auxFechaInicio = DateTime.MinValue.ToString();
        }
        fechaInicio = Convert.ToDateTime(auxFechaInicio);

        if (!txtFechaFin.Text.Equals(string.Empty))
            auxFechaFin = txtFechaFin.Text;
        else
        {
            auxFechaFin = DateTime.MinValue.ToString();
        }
        fechaFin = Convert.ToDateTime(auxFechaFin);

        // The keys NumeroUC, FechaInicio and FechaFin are the ones ConsultaMovimientoPrecintoVisor
        // reads. The dates travel in DateTime.ToString form and are parsed back there with
        // Convert.ToDateTime, so an empty box arrives as the MinValue text.
        url = "NumeroUC=" + HttpUtility.UrlEncode(numeroUC);
        url += "&FechaInicio=" + fechaInicio.ToString();
        url += "&FechaFin=" + fechaFin.ToString();

        Anthem.Manager.RegisterStartupScript(this.GetType(), "pop", "window.open('ConsultaMovimientoPrecintoVisor.aspx?" + url + "');", true);
    }
    public void gvw_Datos_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            // Display:none hides the first two columns in header and data rows while keeping the
            // cells, and so the id in cell 1, on the server.
            e.Row.Cells[0].Style.Add(HtmlTextWriterStyle.Display, "none");
            e.Row.Cells[1].Style.Add(HtmlTextWriterStyle.Display, "none");
        }
    }

    protected void Image2_Click(object sender, ImageClickEventArgs e)
    {
        // UpdateAfterCallBack makes Anthem re-render the calendar in the callback response, so it
        // appears without a full postback.
        Calendar2.Visible = true;
        Calendar2.UpdateAfterCallBack = true;
    }
    protected void Image1_Click(object sender, ImageClickEventArgs e)
    {
        Calendar1.Visible = true;
        Calendar1.UpdateAfterCallBack = true;
    }

    protected void Calendar2_SelectionChanged(object sender, EventArgs e)
    {
        // Calendar2 fills the start date and Calendar1 fills the end date. This dd/MM/yyyy text is
        // later parsed by Convert.ToDateTime, and the calendar hides itself again once a date is
        // picked.
        txtFechaInicio.Text = Calendar2.SelectedDate.ToString("dd/MM/yyyy");
        Calendar2.Visible = false;
        txtFechaInicio.UpdateAfterCallBack = true;
        Calendar2.UpdateAfterCallBack = true;


    }
    protected void Calendar1_SelectionChanged(object sender, EventArgs e)
    {
        txtFechaFin.Text = Calendar1.SelectedDate.ToString("dd/MM/yyyy");
        Calendar1.Visible = false;
        txtFechaFin.UpdateAfterCallBack = true;
        Calendar1.UpdateAfterCallBack = true;
    }
}
