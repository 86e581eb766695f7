/*
 * Sends the visitor to Login.aspx, carrying the requested URL as ReturnUrl, unless the session
 * holds a user granted the given page.
 */
using System.Web;
using Caltavan.Inv.BE;
using Caltavan.Inv.BL;

public static class Util
{
    public static void ValidarUsuarioAcceso(string pagina)
    {
        HttpContext contexto = HttpContext.Current;
        UsuarioBE objUsuarioBE = contexto.Session["Usuario"] as UsuarioBE;
        if (objUsuarioBE == null || !new UsuarioBL().TieneAcceso(objUsuarioBE.IdUsuario, pagina))
            contexto.Response.Redirect("~/Login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(contexto.Request.RawUrl));
    }
}
