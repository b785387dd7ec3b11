<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SystemMenuManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.SystemMenuManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/MenuService.asmx/', children = {}, current = null;
            // Draws all menus as a tree (ParentKey 0 = root), siblings in Sort order.
            function load() {
                solvotra.callService(svc + 'LoadTreeData', {}, function (menus) {
                    children = {};
                    $.each(menus || [], function (i, m) { (children[m.ParentKey] = children[m.ParentKey] || []).push(m); });
                    $.each(children, function (k, list) { list.sort(function (a, b) { return a.Sort - b.Sort; }); });
                    function build(parentKey, $ul) {
                        $.each(children[parentKey] || [], function (i, m) {
                            var $li = $('<li/>').appendTo($ul);
                            $('<a href="#"/>').text(m.Name + ' [' + m.Code + '] ' + (m.NavigateUrl || '')).data('menu', m)
                                .toggleClass('selected', !!current && current.Key === m.Key).appendTo($li);
                            build(m.Key, $('<ul/>').appendTo($li));
                        });
                    }
                    $('#menuTree').empty();
                    build(0, $('#menuTree'));
                    current = current && $('#menuTree a.selected').data('menu') || null;
                });
            }
            $('#menuTree').on('click', 'a', function (e) {
                e.preventDefault();
                $('#menuTree a').removeClass('selected');
                current = $(this).addClass('selected').data('menu');
                $('#message').text('');
            });
            function selected() {
                if (!current) { $('#message').text('请先选择菜单 / Select a menu first'); }
                return current;
            }
            $('#btnAdd').click(function () { location.href = 'SystemMenuAdd.aspx?parentKey=' + (current ? current.Key : 0); });
            $('#btnUpdate').click(function () { if (selected()) { location.href = 'SystemMenuUpdate.aspx?key=' + current.Key; } });
            $('#btnDelete').click(function () {
                if (selected() && confirm('删除 / Delete ' + current.Name + '?')) {
                    solvotra.callService(svc + 'DeleteMenu', { Key: current.Key }, function () { current = null; load(); });
                }
            });
            // Up/down swaps the Sort of the menu and its neighbour (MoveNode point "top").
            $('#btnUp, #btnDown').click(function () {
                if (!selected()) { return; }
                var list = children[current.ParentKey], i = $.inArray(current, list) + (this.id === 'btnUp' ? -1 : 1);
                if (i < 0 || i >= list.length) { return; }
                solvotra.callService(svc + 'MoveNode', { Target: list[i].Key, Sourse: current.Key, Point: 'top' }, load);
            });
            load();
        });
    </script>
    <style type="text/css">#menuTree a.selected { background: #d6e6ff; }</style>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        <button type="button" id="btnAdd">新增子菜单 Add</button>
        <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button>
        <button type="button" id="btnUp">上移 Up</button>
        <button type="button" id="btnDown">下移 Down</button>
    </div>
    <div class="menu-tree"><ul id="menuTree"></ul></div>
    <div id="message" class="message"></div>
</asp:Content>
