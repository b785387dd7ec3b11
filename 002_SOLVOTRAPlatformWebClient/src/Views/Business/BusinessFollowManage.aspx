<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="BusinessFollowManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.BusinessFollowManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/BusinessFollowService.asmx/';
        $(function () {
            var grid, names = {};
            function args() { return { orderby: 'ContactDate desc', CustomerKey: +$('#customer').val(), ProjectKey: +$('#project').val() }; }
            function name(v) { return $('<i/>').text(names[v] || '').html(); }
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $.when(solvotra.fillSelect('#customer', '/Services/Business/CustomerService.asmx/GetAllCustomer'),
                   solvotra.fillSelect('#project', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject')).then(function () {
                $('#customer option').each(function () { names['c' + this.value] = $(this).text(); });
                $('#project option').each(function () { names['p' + this.value] = $(this).text(); });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', args(), [
                    { field: 'ContactDate', title: '联系日期', format: function (v) { return (v || '').substr(0, 10); } },
                    { field: 'CustomerKey', title: '客户', format: function (v) { return name('c' + v); } },
                    { field: 'ProjectKey', title: '计划项目', format: function (v) { return name('p' + v); } },
                    { field: 'ContactMan', title: '联系人' }, { field: 'ContactDept', title: '联系部门' }, { field: 'BusinessProgress', title: '业务进展' }]);
            });
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'BusinessFollowAdd.aspx'; });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.ContactMan + ' ' + r.ContactDate + '?')) { solvotra.callService(svc + 'DeleteBusinessFollow', { Keys: String(r.Key) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        客户 <select id="customer"><option value="-1">(全部 all)</option></select>
        计划项目 <select id="project"><option value="-1">(全部 all)</option></select> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
