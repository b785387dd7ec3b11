<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="CustomerManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.CustomerManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/CustomerService.asmx/';
        $(function () {
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', { orderby: 'Key', Name: '' }, [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ShortName', title: '简称' },
                { field: 'LegalRepName', title: '法人代表' }, { field: 'Tel', title: '电话' }, { field: 'Address', title: '地址' }]);
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#search').click(function () { grid.reload({ orderby: 'Key', Name: $('#name').val() }); });
            $('#add').click(function () { location.href = 'CustomerAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'CustomerUpdate.aspx?key=' + r.Key; } });
            $('#plan').click(function () { var r = selected(); if (r) { location.href = 'ShowPlanProjectAdd.aspx?customerKey=' + r.Key; } });
            // A customer with plan projects is not deleted (the answer is false); its contacts and systems go with it.
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) {
                    solvotra.callService(svc + 'DeleteCustomer', { Keys: String(r.Key) }, function (ok) {
                        if (!ok) { alert('未删除（客户有计划项目）Not deleted (the customer has plan projects)'); }
                        grid.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
        <button type="button" id="plan">添加计划项目</button>
    </div>
    <table id="grid"></table>
</asp:Content>
