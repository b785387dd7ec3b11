<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreTypeAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreTypeAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreTypeService.asmx/';
            solvotra.fillSelect('#ParentKey', svc + 'GetAllLoreType', {}).then(function () { $('#ParentKey').val(solvotra.query('parent') || '0'); });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#typeForm'), node = $('#kindNode').prop('checked');
                if (!p.Name || !p.Code) { $('#message').text('请填写名称和编码 / Name and code are required'); return; }
                p.ParentKey = +p.ParentKey;
                // A type or a node under the chosen type; AjaxValidateType/Node answer the Key of one with this code, or -1.
                solvotra.callService(svc + (node ? 'AjaxValidateNode' : 'AjaxValidateType'), { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1) { $('#message').text('编码已存在 / This code exists'); return; }
                    solvotra.callService(svc + (node ? 'AddLoreNode' : 'AddLoreType'), p, function (ok) {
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
    <label><input type="radio" name="kind" id="kindType" checked="checked" /> 知识类型 Type</label>
    <label><input type="radio" name="kind" id="kindNode" /> 知识节点 Node</label>
    <div id="typeForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>上级类型 Parent type <select name="ParentKey" id="ParentKey"><option value="0">(顶层 Top)</option></select></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>摘要 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
