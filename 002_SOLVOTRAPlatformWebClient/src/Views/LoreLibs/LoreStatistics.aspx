<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LoreStatistics.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreStatistics" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var grid = null;
            // Entries per node of the type and the types below it (0 = all); footer: this page's subtotal and the total.
            function args() { return { orderby: 'Sort ASC', Name: $('#name').val(), TypeKey: +$('#type').val() }; }
            solvotra.fillSelect('#type', '/Services/LoreLibs/LoreTypeService.asmx/GetAllLoreType', {}).then(function () {
                grid = solvotra.pagedTable('#stats', '/Services/LoreLibs/LoreService.asmx/GetPagingDataOfLoreStatistics', args(), [
                    { field: 'Name', title: '知识节点 Node' }, { field: 'Count', title: '知识数 Entries' }]);
            });
            $('#btnSearch').click(function () { if (grid) { grid.reload(args()); } });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        知识类型 Type <select id="type"><option value="0">全部 All</option></select>
        名称 <input type="text" id="name" /> <button type="button" id="btnSearch">统计 Count</button>
    </div>
    <table id="stats"></table>
</asp:Content>
