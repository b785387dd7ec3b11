<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LoreFieldManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreFieldManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreFieldService.asmx/';
            var grid = solvotra.pagedTable('#fields', svc + 'GetPagingData', { orderby: 'Key ASC', name: '' }, [
                { field: 'Code', title: '编码 Code' }, { field: 'Name', title: '名称 Name' }, { field: 'DataType', title: '数据类型 Type' },
                { field: 'IsNullable', title: '可空 Optional' }, { field: 'MaxLength', title: '长度 Length' }, { field: 'Description', title: '描述' }]);
            function selected() {
                var row = grid.selected();
                $('#message').text(row ? '' : '请先选择一行 / Select a row first');
                return row;
            }
            $('#btnSearch').click(function () { grid.reload({ orderby: 'Key ASC', name: $('#name').val() }); });
            $('#btnAdd').click(function () { location.href = 'LoreFieldAdd.aspx'; });
            $('#btnUpdate').click(function () { var row = selected(); if (row) { location.href = 'LoreFieldAdd.aspx?key=' + row.Key; } });
            $('#btnDelete').click(function () {
                var row = selected();
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(svc + 'DeleteLoreField', { Keys: String(row.Key) }, function () { grid.reload(); });
                }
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
    </div>
    <table id="fields"></table>
    <div id="message" class="message"></div>
</asp:Content>
