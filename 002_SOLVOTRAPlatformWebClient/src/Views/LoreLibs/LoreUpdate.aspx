<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript" src="LoreForm.js"></script>
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreService.asmx/', key = +solvotra.query('key'), node = +solvotra.query('node'), back = 'LoreManage.aspx?node=' + node;
            // The stored values by mapping key; a multiple choice is a ',' list of entry keys.
            loreForm.build('#loreForm', node, function () {
                solvotra.callService(svc + 'GetLoreByMainKey', { MainKey: key }, function (lore) {
                    $('#loreForm [name]').each(function () {
                        var v = lore[$(this).attr('name')];
                        $(this).val(v !== undefined && $(this).prop('multiple') ? v.split(',') : v);
                    });
                });
            });
            $('#btnSave').click(function () {
                var values = loreForm.values('#loreForm');
                if (!values) { return; }
                solvotra.callService(svc + 'UpdateLore', { MainKey: key, Values: values }, function (ok) {
                    if (ok) { location.href = back; } else { $('#message').text('保存失败 / Not saved'); }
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
    <div id="loreForm"></div>
    <div id="message" class="message"></div>
</asp:Content>
