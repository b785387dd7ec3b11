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
