<%@ Page Language="C#" MasterPageFile="~/Principal.master" CodeFile="ConsultaInventario.aspx.cs" Inherits="Inventario_ConsultaInventario" %>
<%@ MasterType VirtualPath="~/Principal.master" %>
<%@ Register Assembly="Anthem" Namespace="Anthem" TagPrefix="anthem" %>
<asp:Content ContentPlaceHolderID="cph_Contenido" runat="server">
    Número UC: <asp:TextBox ID="txt_numeroUC" runat="server" />
    Desde: <anthem:TextBox ID="txtFechaInicio" runat="server" />
    <asp:ImageButton ID="Image2" runat="server" ImageUrl="~/Images/calendario.png" OnClick="Image2_Click" />
    <anthem:Calendar ID="Calendar2" runat="server" Visible="false" OnSelectionChanged="Calendar2_SelectionChanged" />
    Hasta: <anthem:TextBox ID="txtFechaFin" runat="server" />
    <asp:ImageButton ID="Image1" runat="server" ImageUrl="~/Images/calendario.png" OnClick="Image1_Click" />
    <anthem:Calendar ID="Calendar1" runat="server" Visible="false" OnSelectionChanged="Calendar1_SelectionChanged" />
    <asp:Button ID="Button1" runat="server" Text="Buscar" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="Imprimir" OnClick="Button2_Click" />
    <asp:GridView ID="gvw_Datos" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="5"
        OnPageIndexChanging="gvw_Datos_PageIndexChanging" OnRowEditing="gvw_Datos_RowEditing" OnRowCreated="gvw_Datos_RowCreated">
        <Columns>
            <asp:BoundField DataField="id_movimiento_detalle" />
            <asp:BoundField DataField="id_movimiento" />
            <asp:BoundField DataField="numero_uc" HeaderText="Número UC" />
            <asp:BoundField DataField="numero_precinto" HeaderText="Precinto" />
            <asp:BoundField DataField="tipo_movimiento" HeaderText="Movimiento" />
            <asp:BoundField DataField="fecha" HeaderText="Fecha" />
            <asp:CommandField ShowEditButton="true" EditText="Ver" />
        </Columns>
    </asp:GridView>
</asp:Content>
