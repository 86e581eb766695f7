<%@ Page Language="C#" CodeFile="ConsultaMovimientoUCVisor.aspx.cs" Inherits="Consultas_ConsultaMovimientoUCVisor" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<html>
<body>
    <form id="form1" runat="server">
        <rsweb:ReportViewer ID="ReportViewer1" runat="server" OnDrillthrough="ReportViewer1_Drillthrough" />
    </form>
</body>
</html>
