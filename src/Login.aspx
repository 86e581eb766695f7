<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="Login" %>
<html>
<body>
    <form id="form1" runat="server">
        Usuario: <asp:TextBox ID="txt_usuario" runat="server" />
        Clave: <asp:TextBox ID="txt_clave" runat="server" TextMode="Password" />
        <asp:Button ID="btn_ingresar" runat="server" Text="Ingresar" OnClick="btn_ingresar_Click" />
        <asp:Label ID="lbl_mensaje" runat="server" />
    </form>
</body>
</html>
