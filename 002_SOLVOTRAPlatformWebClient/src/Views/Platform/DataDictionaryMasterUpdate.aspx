<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="DataDictionaryMasterUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.DataDictionaryMasterUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/DataDictionaryService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.callService(svc + 'GetMasterDataByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.Code) { message('Name, Code 必填 required'); return; }
                // The Code must not belong to another row (AjaxValidateMaster gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidateMaster', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('Code 已存在 already used'); return; }
                    solvotra.callService(svc + 'UpdateMasterData', a, function (ok) {
                        if (ok) { location.href = 'DataDictionarySetting.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='DataDictionarySetting.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>名称 Name * <input name="Name" /></label>
        <label>编码 Code * <input name="Code" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
