<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="UnitAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.UnitAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', back = solvotra.query('back') || 'CommonNormManage.aspx';
            var key = -1;
            solvotra.callService(svc + 'GetAllTier', {}, function (tiers) {
                $.each(tiers || [], function (i, t) { $('<option/>').val(t.Key).text(new Array(t.Level + 1).join('\u3000') + t.Name).appendTo('#TierKey'); });
                solvotra.fillForm('#unitForm', { TradeKey: solvotra.query('trade') || 0, TierKey: solvotra.query('tier') || 0 });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#unitForm');
                if (!p.Name) { $('#message').text('请填写名称 / Name is required'); return; }
                p.TradeKey = +p.TradeKey; p.TierKey = +p.TierKey; p.Grade = +p.Grade;
                // AjaxValidateUnit answers the Key of a unit with this name, or -1.
                solvotra.callService(svc + 'AjaxValidateUnit', { DBField: 'Name', Value: p.Name }, function (found) {
                    // Units are copied between trades and tiers, so the same name may stand in another trade.
                    if (found !== -1 && found !== key && !confirm('已有同名单元，仍然保存? / A unit of this name exists; save anyway?')) { return; }
                    solvotra.callService(svc + 'AddUnit', p, function (ok) {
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
    <div id="unitForm">
        <input type="hidden" name="TradeKey" />
        <label>层面 Tier <select name="TierKey" id="TierKey"></select></label>
        <label>名称 Name <input type="text" name="Name" size="50" /></label>
        <label>类别 Category <select name="Category"><option>S</option><option>A</option><option>G</option></select></label>
        <label>等级 Grade <select name="Grade"><option>1</option><option>2</option><option selected="selected">3</option><option>4</option><option>5</option></select></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="60"></textarea></label>
        <label>测评方式 Mode <input type="text" name="Mode" size="50" /></label>
        <label>测评对象 Target <input type="text" name="Target" size="50" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
