<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PositionManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PositionManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/PositionService.asmx/';
        $(function () {
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', { orderby: 'Sort asc', name: '' }, [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ShortName', title: '简称' }, { field: 'Summary', title: '摘要' }, { field: 'Sort', title: '排序' }]);
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#search').click(function () { grid.reload({ orderby: 'Sort asc', name: $('#name').val() }); });
            $('#add').click(function () { location.href = 'PositionAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'PositionUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeletePosition', { Key: r.Key }, function () { grid.reload(); }); }
            });
            // Moving swaps the Sort of the selected row and its neighbour on the page.
            $('#up, #down').click(function () {
                var r = selected(), rows = grid.rows(), other = r && rows[rows.indexOf(r) + (this.id === 'up' ? -1 : 1)];
                if (other) { solvotra.callService(svc + 'MoveNode', { Target: other.Key, Sourse: r.Key }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button>
        <button type="button" id="del">删除</button> <button type="button" id="up">上移</button> <button type="button" id="down">下移</button>
    </div>
    <table id="grid"></table>
</asp:Content>
