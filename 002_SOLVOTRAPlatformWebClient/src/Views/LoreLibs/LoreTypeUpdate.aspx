<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreTypeUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreTypeUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreTypeService.asmx/', key = +solvotra.query('key');
            solvotra.fillSelect('#ParentKey', svc + 'GetAllLoreType', {}).then(function () {
                $('#ParentKey option[value="' + key + '"]').remove();
                solvotra.callService(svc + 'GetLoreTypeByKey', { Key: key }, function (type) { solvotra.fillForm('#typeForm', type); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#typeForm');
                if (!p.Name || !p.Code) { $('#message').text('请填写名称和编码 / Name and code are required'); return; }
                p.ParentKey = +p.ParentKey;
                // AjaxValidateType answers the Key of a type with this code, or -1.
                solvotra.callService(svc + 'AjaxValidateType', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('编码已存在 / This code exists'); return; }
                    p.Key = key;
                    solvotra.callService(svc + 'UpdateLoreType', p, function (ok) {
                        if (ok) { location.href = 'LoreTypeManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'LoreTypeManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="typeForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>上级类型 Parent type <select name="ParentKey" id="ParentKey"><option value="0">(顶层 Top)</option></select></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>摘要 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
