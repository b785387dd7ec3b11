<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="UserGroupManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.UserGroupManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/UserGroupService.asmx/';
            var grid = solvotra.pagedTable('#groups', svc + 'LoadGridData', { orderby: 'Sort asc', name: '' }, [
                { field: 'Key', title: '编号' }, { field: 'Name', title: '名称' }, { field: 'ShortName', title: '简称' },
                { field: 'Code', title: '编码' }, { field: 'Summary', title: '描述' }]);
            function selected() {
                var row = grid.selected();
                $('#message').text(row ? '' : '请先选择一行 / Select a row first');
                return row;
            }
            $('#btnSearch').click(function () { grid.reload({ orderby: 'Sort asc', name: $('#name').val() }); });
            $('#btnAdd').click(function () { location.href = 'UserGroupAdd.aspx'; });
            $('#btnUpdate').click(function () { var row = selected(); if (row) { location.href = 'UserGroupUpdate.aspx?key=' + row.Key; } });
            $('#btnDelete').click(function () {
                var row = selected();
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(svc + 'DeleteUserGroup', { Key: row.Key }, function () { grid.reload(); });
                }
            });
            // Up/down swaps the Sort of the group and its neighbour on this page.
            $('#btnUp, #btnDown').click(function () {
                var row = selected(), rows = grid.rows(), other = row && rows[rows.indexOf(row) + (this.id === 'btnUp' ? -1 : 1)];
                if (other) { solvotra.callService(svc + 'MoveNode', { Target: other.Key, Sourse: row.Key }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        <input type="text" id="name" placeholder="名称 Name" /> <button type="button" id="btnSearch">查询 Search</button>
        <button type="button" id="btnAdd">新增 Add</button>
        <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button>
        <button type="button" id="btnUp">上移 Up</button>
        <button type="button" id="btnDown">下移 Down</button>
    </div>
    <table id="groups"></table>
    <div id="message" class="message"></div>
</asp:Content>
