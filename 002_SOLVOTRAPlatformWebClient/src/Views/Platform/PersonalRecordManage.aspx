<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PersonalRecordManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PersonalRecordManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/EmployeeService.asmx/', sexes = {};
            function search() { return { orderby: 'Key', Name: $('#Name').val(), Sex: +$('#Sex').val() }; }
            var grid = solvotra.pagedTable('#employees', svc + 'LoadGridDataOfRecordManage', search(), [
                { field: 'Code', title: '工号' }, { field: 'Name', title: '姓名' },
                { field: 'SexKey', title: '性别', format: function (v) { return sexes[v] || ''; } },
                { field: 'Phone', title: '手机' }, { field: 'Email', title: '邮箱' }, { field: 'Address', title: '地址' }]);
            // Sex names from the data dictionary (master 1).
            solvotra.callService('/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 1 }, function (list) {
                $.each(list || [], function (i, d) { sexes[d.Key] = d.Name; $('<option/>').val(d.Key).text(d.Name).appendTo('#Sex'); });
                grid.reload();
            });
            function selected() {
                var row = grid.selected();
                $('#message').text(row ? '' : '请先选择一行 / Select a row first');
                return row;
            }
            $('#btnSearch').click(function () { grid.reload(search()); });
            $('#btnAdd').click(function () { location.href = 'EmployeeAdd.aspx'; });
            $('#btnUpdate').click(function () { var row = selected(); if (row) { location.href = 'EmployeeUpdate.aspx?key=' + row.Key; } });
            $('#btnDelete').click(function () {
                var row = selected();
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(svc + 'DeleteEmployee', { Keys: String(row.Key) }, function () { grid.reload(); });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        姓名 Name <input type="text" id="Name" />
        性别 Sex <select id="Sex"><option value="-1">全部 All</option></select>
        <button type="button" id="btnSearch">查询 Search</button>
        <button type="button" id="btnAdd">新增 Add</button>
        <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button>
    </div>
    <table id="employees"></table>
    <div id="message" class="message"></div>
</asp:Content>
