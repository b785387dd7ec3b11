<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LogonConfig.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.LogonConfig" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/LogonConfigService.asmx/';
        $(function () {
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', { orderby: 'ID asc', name: '' }, [
                { field: 'Code', title: '编码' }, { field: 'Key', title: '键' }, { field: 'Value', title: '值' }, { field: 'Name', title: '名称' }, { field: 'Description', title: '描述' }]);
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#search').click(function () { grid.reload({ orderby: 'ID asc', name: $('#name').val() }); });
            $('#add').click(function () { location.href = 'LogonConfigAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'LogonConfigUpdate.aspx?key=' + r.ID; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteLogonConfig', { IDs: String(r.ID) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button>
        <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
