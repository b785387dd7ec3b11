<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="Welcome.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Welcome" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            solvotra.callService('/Services/Platform/LoginService.asmx/CurrentUser', {}, function (user) {
                $('#welcomeName').text(user ? (user.Name || user.LoginCode) : '');
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h2>欢迎使用 SOLVOTRA 平台 <span id="welcomeName"></span></h2>
    <p>请从左侧菜单选择功能。 Choose a screen from the menu.</p>
</asp:Content>
