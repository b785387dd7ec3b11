<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="RoleUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.RoleUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // RoleUpdate.aspx?key=n edits role n; without a key it adds a role (there is no RoleAdd page).
        $(function () {
            var svc = '/Services/Platform/RoleService.asmx/', key = +solvotra.query('key') || 0;
            if (key) {
                solvotra.callService(svc + 'GetRoleByKey', { Key: key }, function (role) { solvotra.fillForm('#roleForm', role); });
            }
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#roleForm');
                if (!p.Name) { $('#message').text('请填写名称 / Name is required'); return; }
                // AjaxValidate answers the Key of a role with this name, or -1.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: p.Name }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('角色名称已存在 / This role name exists'); return; }
                    if (key) { p.Key = key; }
                    solvotra.callService(svc + (key ? 'UpdateRole' : 'AddRole'), p, function (ok) {
                        if (ok) { location.href = 'RoleUserManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'RoleUserManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="roleForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>简称 Short name <input type="text" name="ShortName" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>描述 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
