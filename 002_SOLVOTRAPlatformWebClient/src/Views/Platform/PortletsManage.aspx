<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PortletsManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PortletsManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/PortletsService.asmx/';
            var grid = solvotra.pagedTable('#portlets', svc + 'GetPagingData', { orderby: 'Key asc' }, [
                { field: 'Key', title: '编号' }, { field: 'Title', title: '标题' }, { field: 'Href', title: '地址' },
                { field: 'Height', title: '高度' }, { field: 'Iniframe', title: 'iframe' }, { field: 'Description', title: '描述' }]);
            function selected() {
                var row = grid.selected();
                if (!row) { $('#message').text('请先选择一行 / Select a row first'); }
                return row;
            }
            $('#btnAdd').click(function () { location.href = 'PortletsAdd.aspx'; });
            $('#btnUpdate').click(function () { var row = selected(); if (row) { location.href = 'PortletsUpdate.aspx?key=' + row.Key; } });
            $('#btnDelete').click(function () {
                var row = selected();
                if (row && confirm('删除 / Delete ' + row.Title + '?')) {
                    solvotra.callService(svc + 'DeletePortlets', { Keys: String(row.Key) }, function () { grid.reload(); });
                }
            });
            // Which roles may add the selected portlet to their workspace.
            solvotra.callService('/Services/Platform/RoleService.asmx/LoadComboBoxData', {}, function (roles) {
                $.each(roles || [], function (i, role) {
                    $('<label/>').append($('<input type="checkbox"/>').val(role.Key), ' ', document.createTextNode(role.Name)).appendTo('#roles');
                });
            });
            $('#portlets').on('click', 'tr[data-row]', function () {
                var row = grid.selected();
                $('#message').text('');
                $('#roleTitle').text(row.Title);
                solvotra.callService(svc + 'GetPortletsRoles', { PortletKey: row.Key }, function (keys) {
                    var list = String(keys).split(',');
                    $('#roles input').each(function () { this.checked = $.inArray(this.value, list) >= 0; });
                });
            });
            $('#btnRoles').click(function () {
                var row = selected();
                if (!row) { return; }
                var keys = $('#roles input:checked').map(function () { return this.value; }).get().join(',');
                solvotra.callService(svc + 'SetPortletsRoles', { PortletKey: row.Key, RoleKeys: keys }, function (ok) {
                    $('#message').text(ok ? '已保存 / Saved' : '保存失败 / Not saved');
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        <button type="button" id="btnAdd">新增 Add</button>
        <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button>
    </div>
    <table id="portlets"></table>
    <fieldset>
        <legend>可见角色 Roles: <span id="roleTitle"></span></legend>
        <div id="roles"></div>
        <button type="button" id="btnRoles">保存角色 Save roles</button>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
