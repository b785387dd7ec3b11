<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PlanProjectManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.PlanProjectManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/PlanProjectService.asmx/';
        $(function () {
            var grid, customers = {};
            function args() { return { orderby: 'Key', Name: $('#name').val(), Type: $('#type').val() === '' ? -1 : +$('#type').val(), CustKey: +$('#customer').val() }; }
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            solvotra.fillSelect('#customer', '/Services/Business/CustomerService.asmx/GetAllCustomer').then(function () {
                $('#customer option').each(function () { customers[this.value] = $(this).text(); });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfProjectManage', args(), [
                    { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ShortName', title: '简称' },
                    { field: 'CustomerKey', title: '客户', format: function (v) { return $('<i/>').text(customers[v] || v).html(); } },
                    { field: 'Manager', title: '项目经理' }, { field: 'ProjectType', title: '类型' }]);
            });
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'PlanProjectAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'PlanProjectUpdate.aspx?key=' + r.Key; } });
            // A plan project that has projects is not deleted (false); its plan files, tenders and follow-ups go with it.
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) {
                    solvotra.callService(svc + 'DeletePlanProject', { Keys: String(r.Key) }, function (ok) {
                        if (!ok) { alert('未删除（已有项目）Not deleted (it has projects)'); }
                        grid.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 类型 <input id="type" type="number" min="0" max="255" placeholder="(全部 all)" />
        客户 <select id="customer"><option value="-1">(全部 all)</option></select> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
