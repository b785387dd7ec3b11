<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SubRectificationFieldUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubRectificationFieldUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/', key = +solvotra.query('key'), add = /FieldAdd/.test(location.pathname), main = null;
            // Add: key is the main table; update: key is the field.
            function showMain(mainKey) {
                solvotra.callService(svc + 'GetSubProjectRectMainByKey', { Key: mainKey }, function (m) { main = m; $('#main').text(m.Title); });
            }
            if (add) { showMain(key); } else {
                solvotra.callService(svc + 'GetSubProjectRectFieldByKey', { Key: key }, function (f) { solvotra.fillForm('#form', f); showMain(f.TemplateKey); });
            }
            function back() { location.href = 'SubRectificationMainManage.aspx?key=' + (main ? main.MasterKey : ''); }
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#form');
                if (!p.Name) { $('#message').text('请填写字段名称 / The name is required'); return; }
                p.TemplateKey = main.Key;
                p.Sort = +p.Sort || 0;
                if (!add) { p.Key = key; }
                // ajaxAddValid2 answers the Key of a field with this name, or -1.
                solvotra.callService(svc + 'ajaxAddValid2', { DBField: 'Name', Value: p.Name }, function (found) {
                    if (found !== -1 && (add || found !== key)) { $('#message').text('字段名称已存在 / This name exists'); return; }
                    solvotra.callService(svc + (add ? 'AddSubProjectRectField' : 'UpdateSubProjectRectField'), p, function (ok) {
                        if (ok) { back(); } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(back);
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button> <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <p>主表 Main table: <b id="main"></b></p>
        <label>字段名称 Name <input type="text" name="Name" /></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>排序 Sort <input type="number" name="Sort" value="1" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
