<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreUnitItemCopy.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreUnitItemCopy" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', back = solvotra.query('back') || 'CommonNormManage.aspx';
            var key = +solvotra.query('key'), trade = +(solvotra.query('trade') || 0);
            solvotra.callService(svc + 'GetTierByKey', { Key: key }, function (tier) { $('#target').text(tier.Name); });
            // The source is a sibling tier (same parent).
            solvotra.callService(svc + 'GetLevelTier', { Key: key }, function (tiers) {
                $.each(tiers || [], function (i, t) { if (t.Key !== key) { $('<option/>').val(t.Key).text(t.Name).appendTo('#SourceKey'); } });
            });
            $('#btnSave').click(function () {
                var source = $('#SourceKey').val();
                if (!source) { $('#message').text('请选择来源层面 / Select the source tier'); return; }
                // The target tier's units and items of this trade are replaced by copies of the source's.
                if (!confirm('替换 ' + $('#target').text() + ' 的全部单元? / Replace all units of the tier?')) { return; }
                solvotra.callService(svc + 'TierItemCopy', { Key: key, TradeKey: trade, SourceKey: +source }, function (ok) {
                    if (ok) { location.href = back; } else { $('#message').text('复制失败 / Not copied'); }
                });
            });
            $('#btnBack').click(function () { location.href = back; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">复制 Copy</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <label>目标层面 Target tier: <b id="target"></b></label>
    <label>来源层面 Copy units and items from <select id="SourceKey"></select></label>
    <div id="message" class="message"></div>
</asp:Content>
