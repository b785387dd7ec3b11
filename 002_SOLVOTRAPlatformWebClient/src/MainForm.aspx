<%@ Page Title="SOLVOTRA" Language="C#" MasterPageFile="~/ValidateLoginStatus.Master" AutoEventWireup="true" CodeBehind="MainForm.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.MainForm" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // Opens a screen in the main frame; MenuMain and MenuFavorites call it from the menu frame.
        function openScreen(title, url) {
            $('#screenTitle').text(title);
            $('#screenFrame').attr('src', url);
        }
        $(function () {
            $('#topMenu').on('click', 'a', function (e) {
                e.preventDefault();
                $('#topMenu a').removeClass('active');
                $('#menuFrame').attr('src', $(this).addClass('active').data('url'));
            });
            // The role's root menus (parent 0); each opens its menu tree in the menu frame.
            solvotra.callService('/Services/Platform/MenuService.asmx/GetChildrenMenu', { menuKey: 0 }, function (menus) {
                $.each(menus || [], function (i, menu) {
                    $('<a href="#"/>').text(menu.Name).data('url', '/MenuMain.aspx?key=' + menu.Key).appendTo('#topMenu');
                });
                $('<a href="#"/>').text('收藏 Favorites').data('url', '/MenuFavorites.aspx').appendTo('#topMenu');
                $('#topMenu a').first().click();
            });
            solvotra.callService('/Services/Platform/LoginService.asmx/CurrentUser', {}, function (user) {
                $('#userName').text(user ? (user.Name || user.LoginCode) : '');
            });
            $('#logout').click(function () {
                solvotra.callService('/Services/Platform/LoginService.asmx/Logout', {}, function () {
                    window.location.href = '/Login.aspx';
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="shell-top">
        <b>SOLVOTRA</b> <span id="topMenu"></span>
        <span class="user"><span id="userName"></span> <button type="button" id="logout">退出 Logout</button></span>
    </div>
    <div class="shell">
        <iframe id="menuFrame" class="shell-menu"></iframe>
        <div class="shell-main">
            <div id="screenTitle">欢迎 Welcome</div>
            <iframe id="screenFrame" src="/Welcome.aspx"></iframe>
        </div>
    </div>
</asp:Content>
