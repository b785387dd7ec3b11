<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="MenuMain.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.MenuMain" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // Builds the tree of menus under menu <Key> that the user's role may open.
        function loadMenus(parentKey, $list) {
            solvotra.callService('/Services/Platform/MenuService.asmx/GetChildrenMenu', { menuKey: parentKey }, function (menus) {
                $.each(menus || [], function (i, menu) {
                    var $item = $('<li/>').appendTo($list);
                    if (menu.NavigateUrl) {
                        $('<a href="#"/>').text(menu.Name).appendTo($item).click(function (e) {
                            e.preventDefault();
                            parent.openScreen(menu.Name, '/' + menu.NavigateUrl.replace(/^~?\//, ''));
                        });
                        $('<a href="#" class="favorite" title="加入收藏夹">[+]</a>').appendTo($item.append(' ')).click(function (e) {
                            e.preventDefault();
                            solvotra.callService('/Services/Platform/MenuService.asmx/AddToFavoritesByMenuKey', { menuKey: menu.Key }, function (saved) {
                                alert(saved ? '已加入收藏夹' : '加入收藏夹失败');
                            });
                        });
                    } else {
                        $('<b/>').text(menu.Name).appendTo($item);
                    }
                    loadMenus(menu.Key, $('<ul/>').appendTo($item));
                });
            });
        }
        $(function () { loadMenus(<%= Key %>, $('#menuTree')); });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="menu-tree"><ul id="menuTree"></ul></div>
</asp:Content>
