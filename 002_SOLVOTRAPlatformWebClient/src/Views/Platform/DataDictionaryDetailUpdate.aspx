<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="DataDictionaryDetailUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.DataDictionaryDetailUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // ?key=<ID> edits a detail (UpdateDetailData); ?mainKey=<Key> adds one to that dictionary (AddDetailData; there is no DetailAdd page).
        var svc = '/Services/Platform/DataDictionaryService.asmx/', id = solvotra.query('key');
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.callService(svc + 'LoadMasterComboBoxData', {}, function (list) {
                $.each(list || [], function (i, m) { $('<option/>').val(m.Key).text(m.Name).appendTo('[name=MainKey]'); });
                if (id) {
                    solvotra.callService(svc + 'GetDetailDataById', { Id: id }, function (d) { solvotra.fillForm('#form', d); $('[name=Id]').val(d.ID); });
                } else {
                    $('[name=MainKey]').val(solvotra.query('mainKey'));
                }
            });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.Code || !a.MainKey) { message('Name, Code, MainKey 必填 required'); return; }
                // The Code must not belong to another detail (AjaxValidateDetail gives the owner's ID or -1).
                solvotra.callService(svc + 'AjaxValidateDetail', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Id) { message('Code 已存在 already used'); return; }
                    if (!id) { delete a.Id; }
                    solvotra.callService(svc + (id ? 'UpdateDetailData' : 'AddDetailData'), a, function (ok) {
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
        <input type="hidden" name="Id" />
        <label>主表 MainKey * <select name="MainKey"></select></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>编码 Code * <input name="Code" /></label>
        <label>标签 Label <input name="Label" /></label>
        <label>值 Value <input name="Value" /></label>
        <label>关联值 Value1-6 <input name="Value1" /> <input name="Value2" /> <input name="Value3" /> <input name="Value4" /> <input name="Value5" /> <input name="Value6" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
