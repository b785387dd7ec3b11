<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="DocumentTemplateManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.DocumentTemplateManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/DocumentService.asmx/', handler = '/Services/Project/Office/_DocumentTemplateHandler.ashx?templateKey=';
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', { orderby: 'Key ASC' }, [
                { field: 'Name', title: '模版名称 Name' }, { field: 'ModifyDate', title: '修改时间 Modified' },
                { field: 'Key', title: '文档 Document', format: function (v) { return '<a href="' + handler + v + '">下载 Download</a>'; } }]);
            function selected() { var r = grid.selected(); $('#message').text(r ? '' : '请选择一行 / Select a row'); return r; }
            // The editor pages are whole pages of their own: they open in a window and save through the handler.
            $('#btnAdd').click(function () { window.open('Office/_DocumentTemplate.aspx'); });
            $('#btnUpdate').click(function () { var r = selected(); if (r) { window.open('Office/_DocumentTemplate.aspx?templateKey=' + r.Key); } });
            $('#btnRefresh').click(function () { grid.reload(); });
            $('#btnDelete').click(function () {
                var r = selected();
                if (r && confirm('删除模版 / Delete ' + r.Name + '?')) {
                    solvotra.callService(svc + 'DeleteTemplates', { TemplateKeys: String(r.Key) }, function (ok) {
                        $('#message').text(ok ? '' : '删除失败 / Not deleted');
                        grid.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        <button type="button" id="btnAdd">新建模版 New</button> <button type="button" id="btnUpdate">编辑 Edit</button>
        <button type="button" id="btnDelete">删除 Delete</button> <button type="button" id="btnRefresh">刷新 Refresh</button>
    </div>
    <table id="grid"></table>
    <div id="message" class="message"></div>
</asp:Content>
