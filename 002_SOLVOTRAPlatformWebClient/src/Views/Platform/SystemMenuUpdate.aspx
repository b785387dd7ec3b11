<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SystemMenuUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.SystemMenuUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/MenuService.asmx/', key = +solvotra.query('key');
            $.when(
                solvotra.callService('/Services/Platform/IconService.asmx/GetAllIcon', {}, function (icons) {
                    $.each(icons || [], function (i, icon) { $('<option/>').val(icon.Key).text(icon.Name + ' ' + icon.Code).appendTo('#IconKey'); });
                }),
                solvotra.callService(svc + 'LoadTreeData', {}, function (menus) {
                    $.each(menus || [], function (i, m) { $('<option/>').val(m.Key).text(m.Name + ' [' + m.Code + ']').appendTo('#ParentKey'); });
                }),
                // The pages under Views/, offered for the address.
                solvotra.callService(svc + 'GetSystemFileNameNode', {}, function (files) {
                    $.each(files || [], function (i, f) { $('<option/>').val(f.Name).appendTo('#viewFiles'); });
                })
            ).then(function () {
                solvotra.callService(svc + 'GetMenuByKey', { key: key }, function (menu) { solvotra.fillForm('#menuForm', menu); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#menuForm');
                if (!p.Name || !p.Code) { $('#message').text('请填写名称和编码 / Name and code are required'); return; }
                // AjaxValidate answers the Key of a menu with this code, or -1.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('编码已存在 / This code exists'); return; }
                    p.Key = key;
                    p.IconKey = +p.IconKey || 0;
                    p.ParentKey = +p.ParentKey || 0;
                    p.LayoutType = +p.LayoutType || 0;
                    solvotra.callService(svc + 'UpdateMenu', p, function (ok) {
                        if (ok) { location.href = 'SystemMenuManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'SystemMenuManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="menuForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>地址 Address <input type="text" name="NavigateUrl" list="viewFiles" size="50" /></label>
        <datalist id="viewFiles"></datalist>
        <label>图标 Icon <select name="IconKey" id="IconKey"></select></label>
        <label>上级菜单 Parent <select name="ParentKey" id="ParentKey"><option value="0">(根 / root)</option></select></label>
        <label>布局类型 Layout type <input type="number" name="LayoutType" value="0" min="0" max="255" /></label>
        <label>描述 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
