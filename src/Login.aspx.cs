/*
 * Valid credentials put the user in Session["Usuario"], where Util looks for it, and the browser
 * is then redirected to ReturnUrl or the inventory page.
 */
using System;
using Caltavan.Inv.BE;
using Caltavan.Inv.BL;

public partial class Login : System.Web.UI.Page
{
    protected void btn_ingresar_Click(object sender, EventArgs e)
    {
        UsuarioBE objUsuarioBE = new UsuarioBL().ValidarUsuario(txt_usuario.Text, txt_clave.Text);
        if (objUsuarioBE == null)
        {
            lbl_mensaje.Text = "Usuario o clave incorrectos.";
            return;
        }
        Session["Usuario"] = objUsuarioBE;
        Response.Redirect(Request.QueryString["ReturnUrl"] ?? "~/ConsultaInventario.aspx");
    }
}
