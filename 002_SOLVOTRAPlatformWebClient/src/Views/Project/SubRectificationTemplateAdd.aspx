<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SubRectificationTemplateAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubRectificationTemplateAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/';
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#form');
                if (!p.Title) { $('#message').text('请填写模板名称 / The title is required'); return; }
                p.Sort = +p.Sort || 0;
                // ajaxAddValid answers the Key of a template with this title, or -1.
                solvotra.callService(svc + 'ajaxAddValid', { DBField: 'Title', Value: p.Title }, function (found) {
                    if (found !== -1) { $('#message').text('模板名称已存在 / This title exists'); return; }
                    solvotra.callService(svc + 'AddSubProjectRectTemplate', p, function (ok) {
                        if (ok) { location.href = 'SubRectificationTemplate.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'SubRectificationTemplate.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button> <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>模板名称 Title <input type="text" name="Title" /></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>排序 Sort <input type="number" name="Sort" value="1" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
