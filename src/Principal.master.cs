public partial class Principal : System.Web.UI.MasterPage
{
    /// <summary>
    /// Puts the given text into the master page's lbl_mapPath label.
    /// </summary>
    public void SetMapPath(string ruta)
    {
        lbl_mapPath.Text = ruta;
    }
}
