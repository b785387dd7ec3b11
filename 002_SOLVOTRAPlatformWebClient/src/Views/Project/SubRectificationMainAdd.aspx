<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SubRectificationMainAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubRectificationMainAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/', key = +solvotra.query('key'), add = /MainAdd/.test(location.pathname);
            function back(masterKey) { location.href = 'SubRectificationMainManage.aspx?key=' + masterKey; }
            // The templates a main table can belong to.
            solvotra.callService(svc + 'LoadGridDataOfTemplate', { pageIndex: 0, pageSize: 1000, orderby: 'Sort ASC', title: '' }, function (data) {
                $.each(data.rows, function (i, t) { $('<option/>').val(t.Key).text(t.Title).appendTo('#MasterKey'); });
                if (add) { $('#MasterKey').val(key); } else {
                    solvotra.callService(svc + 'GetSubProjectRectMainByKey', { Key: key }, function (m) { solvotra.fillForm('#form', m); });
                }
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#form');
                if (!p.Title) { $('#message').text('请填写主表名称 / The title is required'); return; }
                $.each(['MasterKey', 'TemplateType', 'TypeKey', 'Sort'], function (i, n) { p[n] = +p[n] || 0; });
                if (!add) { p.Key = key; }
                // ajaxAddValid1 answers the Key of a main table with this title, or -1.
                solvotra.callService(svc + 'ajaxAddValid1', { DBField: 'Title', Value: p.Title }, function (found) {
                    if (found !== -1 && (add || found !== key)) { $('#message').text('主表名称已存在 / This title exists'); return; }
                    solvotra.callService(svc + (add ? 'AddSubProjectRectMain' : 'UpdateSubProjectRectMain'), p, function (ok) {
                        if (ok) { back(p.MasterKey); } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { back($('#MasterKey').val() || key); });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button> <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>所属模板 Template <select name="MasterKey" id="MasterKey"></select></label>
        <label>主表名称 Title <input type="text" name="Title" /></label>
        <label>模板类型 Template type <input type="number" name="TemplateType" value="0" min="0" max="255" /></label>
        <label>类型 Type <input type="number" name="TypeKey" value="0" min="0" max="255" /></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>排序 Sort <input type="number" name="Sort" value="1" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
