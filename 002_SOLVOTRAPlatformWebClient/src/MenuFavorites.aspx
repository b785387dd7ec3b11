<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="MenuFavorites.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.MenuFavorites" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // The system's shortcut menus, the user's role's and the user's own (MenuService.GetShortcutMenu answers {total, rows}).
        $(function () {
            solvotra.callService('/Services/Platform/MenuService.asmx/GetShortcutMenu', {}, function (data) {
                $.each((data && data.rows) || [], function (i, menu) {
                    $('<a href="#"/>').text(menu.Name).appendTo($('<li/>').appendTo('#favorites')).click(function (e) {
                        e.preventDefault();
                        parent.openScreen(menu.Name, '/' + (menu.NavigateUrl || '').replace(/^~?\//, ''));
                    });
                });
                if (!$('#favorites li').length) { $('#favorites').append('<li>(无 / none)</li>'); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="menu-tree"><b>收藏 Favorites</b><ul id="favorites"></ul></div>
</asp:Content>
