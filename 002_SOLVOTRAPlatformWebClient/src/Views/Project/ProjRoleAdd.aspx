<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ProjRoleAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjRoleAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/RoleService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            var key = solvotra.query('key');
            // New role with its first power (AddRole1); with ?key= the role's own fields (UpdateRole), powers being set on RolePowerManage.
            if (key) {
                $('#power').remove();
                solvotra.callService(svc + 'GetRoleByKey', { Key: key }, function (x) { solvotra.fillForm('#form', x); });
            } else {
                $('[name=Key]').remove();
                solvotra.fillSelect('[name=PowerKey]', '/Services/Project/PowerService.asmx/GetAllPower');
            }
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || (!key && !a.PowerKey)) { message('编码 Code, 名称 Name' + (key ? '' : ', 权限 Power') + ' 必填 required'); return; }
                function saved(ok) { if (ok) { location.href = 'RolePowerManage.aspx'; } else { message('保存失败 Not saved'); } }
                if (key) {
                    solvotra.callService(svc + 'ajaxUpdateValid', { Key: key, DBField: 'Code', Value: a.Code }, function (valid) {
                        if (!valid) { message('编码已存在 Code already used'); return; }
                        solvotra.callService(svc + 'UpdateRole', a, saved, message);
                    }, message);
                } else {
                    solvotra.callService(svc + 'ajaxAddValid', { DBField: 'Code', Value: a.Code }, function (owner) {
                        if (owner !== -1) { message('编码已存在 Code already used'); return; }
                        solvotra.callService(svc + 'AddRole1', a, saved, message);
                    }, message);
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='RolePowerManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>编码 Code * <input name="Code" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
        <label id="power">权限 PowerKey * <select name="PowerKey"></select></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
