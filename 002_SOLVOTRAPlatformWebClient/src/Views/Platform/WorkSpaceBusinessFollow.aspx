<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPortlet.Master" AutoEventWireup="true" CodeBehind="WorkSpaceBusinessFollow.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.WorkSpaceBusinessFollow" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // The latest follow-ups of every customer and project.
            solvotra.pagedTable('#follows', '/Services/Business/BusinessFollowService.asmx/LoadGridData', { orderby: 'ContactDate desc', CustomerKey: -1, ProjectKey: -1 }, [
                { field: 'ContactDate', title: '联系日期', format: function (v) { return (v || '').substr(0, 10); } },
                { field: 'ContactMan', title: '联系人' }, { field: 'BusinessProgress', title: '业务进展' }], 5);
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <table id="follows"></table>
</asp:Content>
