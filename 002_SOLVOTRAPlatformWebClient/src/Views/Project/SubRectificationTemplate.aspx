<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubRectificationTemplate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubRectificationTemplate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/';
            function args() { return { orderby: 'Sort ASC', title: $('#title').val() }; }
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfTemplate', args(), [
                { field: 'Title', title: '模板名称 Title' }, { field: 'Description', title: '描述 Description' }, { field: 'Sort', title: '排序 Sort' }]);
            function selected() { var r = grid.selected(); $('#message').text(r ? '' : '请选择一行 / Select a row'); return r; }
            $('#btnSearch').click(function () { grid.reload(args()); });
            $('#btnAdd').click(function () { location.href = 'SubRectificationTemplateAdd.aspx'; });
            $('#btnUpdate').click(function () { var r = selected(); if (r) { location.href = 'SubRectificationTemplateUpdate.aspx?key=' + r.Key; } });
            $('#btnMain').click(function () { var r = selected(); if (r) { location.href = 'SubRectificationMainManage.aspx?key=' + r.Key; } });
            // A template that still has main tables is not deleted (the answer is false).
            $('#btnDelete').click(function () {
                var r = selected();
                if (r && confirm('删除 / Delete ' + r.Title + '?')) {
                    solvotra.callService(svc + 'DeleteSubProjectRectTemplate', { Keys: String(r.Key) }, function (ok) {
                        $('#message').text(ok ? '' : '未删除：模板下还有主表 / Not deleted: the template has main tables');
                        grid.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        模板名称 <input type="text" id="title" /> <button type="button" id="btnSearch">查询 Search</button>
        <button type="button" id="btnAdd">新增 Add</button> <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button> <button type="button" id="btnMain">主表与字段 Main tables</button>
    </div>
    <table id="grid"></table>
    <div id="message" class="message"></div>
</asp:Content>
