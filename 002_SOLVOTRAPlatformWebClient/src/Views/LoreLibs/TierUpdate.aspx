<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="TierUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.TierUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', back = solvotra.query('back') || 'CommonNormManage.aspx';
            var key = +solvotra.query('key');
            // Parent tiers, indented by level.
            solvotra.callService(svc + 'GetAllTier', {}, function (tiers) {
                $.each(tiers || [], function (i, t) {
                    if (t.Key !== key) { $('<option/>').val(t.Key).text(new Array(t.Level + 1).join('\u3000') + t.Name).appendTo('#ParentKey'); }
                });
                solvotra.callService(svc + 'GetTierByKey', { Key: key }, function (tier) { solvotra.fillForm('#tierForm', tier); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#tierForm');
                if (!p.Name) { $('#message').text('请填写名称 / Name is required'); return; }
                p.ParentKey = +p.ParentKey;
                // AjaxValidateTier answers the Key of a tier with this name, or -1.
                solvotra.callService(svc + 'AjaxValidateTier', { DBField: 'Name', Value: p.Name }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('名称已存在 / This name exists'); return; }
                    p.Key = key;
                    solvotra.callService(svc + 'UpdateTier', p, function (ok) {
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
    <div id="tierForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>上级层面 Parent <select name="ParentKey" id="ParentKey"></select></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
