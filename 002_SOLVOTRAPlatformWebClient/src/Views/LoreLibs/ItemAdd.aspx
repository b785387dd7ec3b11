<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ItemAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.ItemAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', back = solvotra.query('back') || 'CommonNormManage.aspx';
            var key = -1;
            solvotra.fillForm('#itemForm', { UnitKey: solvotra.query('unit') || 0 });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#itemForm');
                if (!p.Name) { $('#message').text('请填写测评项 / Item is required'); return; }
                p.UnitKey = +p.UnitKey;
                // AjaxValidateItem answers the Key of an item with this text, or -1.
                solvotra.callService(svc + 'AjaxValidateItem', { DBField: 'Name', Value: p.Name }, function (found) {
                    if (found !== -1 && found !== key) {
                        // Items are copied between trades and tiers, so the same text may stand in another unit.
                        if (!confirm('已有相同的测评项，仍然保存? / The same item exists elsewhere; save anyway?')) { return; }
                    }
                    solvotra.callService(svc + 'AddItem', p, function (ok) {
                        if (ok) { location.href = back; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = back; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="itemForm">
        <input type="hidden" name="UnitKey" />
        <label>测评项 Item <textarea name="Name" rows="3" cols="60"></textarea></label>
        <label>测评过程 Process <textarea name="Process" rows="3" cols="60"></textarea></label>
        <label>预期结果 Result <textarea name="Result" rows="3" cols="60"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
