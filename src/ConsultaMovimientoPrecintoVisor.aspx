<%@ Page Language="C#" CodeFile="ConsultaMovimientoPrecintoVisor.aspx.cs" Inherits="Consultas_ConsultaMovimientoPrecintoVisor" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<html>
<body>
    <form id="form1" runat="server">
        <rsweb:ReportViewer ID="ReportViewer1" runat="server" OnDrillthrough="ReportViewer1_Drillthrough" />
    </form>
</body>
</html>
