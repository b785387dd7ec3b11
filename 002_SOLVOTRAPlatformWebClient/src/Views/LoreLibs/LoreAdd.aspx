<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript" src="LoreForm.js"></script>
    <script type="text/javascript">
        $(function () {
            var node = +solvotra.query('node'), back = 'LoreManage.aspx?node=' + node;
            loreForm.build('#loreForm', node, function () { });
            $('#btnSave').click(function () {
                var values = loreForm.values('#loreForm');
                if (!values) { return; }
                solvotra.callService('/Services/LoreLibs/LoreService.asmx/AddLore', { NodeKey: node, Values: values }, function (ok) {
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
