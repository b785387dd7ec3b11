<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPortlet.Master" AutoEventWireup="true" CodeBehind="WorkSpaceLore.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.WorkSpaceLore" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // Knowledge nodes with their entry counts; a node opens its entries (in the shell's main frame when there is one).
            solvotra.pagedTable('#lore', '/Services/LoreLibs/LoreService.asmx/GetPagingDataOfLoreStatistics', { orderby: 'Sort ASC', Name: '', TypeKey: 0 }, [
                { field: 'Name', title: '知识 Knowledge', format: function (v, row) { return row.Key ? '<a href="#" data-key="' + row.Key + '">' + $('<i/>').text(v).html() + '</a>' : $('<i/>').text(v).html(); } },
                { field: 'Count', title: '条数 Entries' }], 5);
            $('#lore').on('click', 'a', function (e) {
                var url = '/Views/LoreLibs/LoreList.aspx?node=' + $(this).data('key');
                e.preventDefault();
                if (top.openScreen) { top.openScreen('知识浏览', url); } else { location.href = url; }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <table id="lore"></table>
</asp:Content>
