<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="ContactManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ContactManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ContactService.asmx/';
        $(function () {
            var grid, customers = {};
            function args() { return { orderby: 'Key', Name: $('#name').val(), Sex: +$('#sex').val() }; }
            solvotra.fillSelect('#sex', '/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 1 });
            solvotra.callService('/Services/Business/CustomerService.asmx/GetAllCustomer', {}, function (list) {
                $.each(list || [], function (i, c) { customers[c.Key] = c.Name; });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfRecordManage', args(), [
                    { field: 'Name', title: '姓名' }, { field: 'CustomerKey', title: '客户', format: function (v) { return $('<i/>').text(customers[v] || v).html(); } },
                    { field: 'Department', title: '部门' }, { field: 'Position', title: '职务' }, { field: 'Tel', title: '电话' }, { field: 'Phone', title: '手机' }, { field: 'Email', title: '邮箱' }]);
            });
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'ContactAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'ContactUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteContact', { Keys: String(r.Key) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        姓名 <input id="name" /> 性别 <select id="sex"><option value="-1">(全部 all)</option></select> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
