<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="UserGroupUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.UserGroupUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/UserGroupService.asmx/', key = +solvotra.query('key');
            solvotra.callService(svc + 'GetUserGroupByKey', { Key: key }, function (group) { solvotra.fillForm('#groupForm', group); });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#groupForm');
                if (!p.Name) { $('#message').text('请填写名称 / Name is required'); return; }
                // AjaxValidate answers the Key of a group with this name, or -1.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: p.Name }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('名称已存在 / This name exists'); return; }
                    p.Key = key;
                    solvotra.callService(svc + 'UpdateUserGroup', p, function (ok) {
                        if (ok) { location.href = 'UserGroupManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'UserGroupManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="groupForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>简称 Short name <input type="text" name="ShortName" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>描述 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
