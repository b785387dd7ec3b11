<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="InfoSystemEvaluateRecordAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.InfoSystemEvaluateRecordAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/InfoSystemService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=InfoSystemKey]', '/Services/Business/InfoSystemService.asmx/GetAllInfoSystem')).then(function () { $('[name=InfoSystemKey]').val(solvotra.query('infoSystemKey')); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.InfoSystemKey || !a.Code || !a.EvaluateDate) { message('信息系统 System, 编号 Code, 测评日期 EvaluateDate 必填 required'); return; }
                // The Code must not belong to another row (AjaxEvaluateRecordValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxEvaluateRecordValidate', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('编号已存在 Code already used'); return; }
                    solvotra.callService(svc + 'AddInfoSystemEvaluateRecord', a, function (ok) {
                        if (ok) { location.href = 'InfoSystemManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='InfoSystemManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>信息系统 InfoSystemKey * <select name="InfoSystemKey"></select></label>
        <label>编号 Code * <input name="Code" /></label>
        <label>测评类型 EvaluateType <input name="EvaluateType" type="number" min="0" max="255" value="0" /></label>
        <label>测评等级 EvaluateLevel <input name="EvaluateLevel" type="number" min="0" max="255" value="1" /></label>
        <label>测评日期 EvaluateDate * <input name="EvaluateDate" placeholder="yyyy-mm-dd" /></label>
        <label>测评机构 Organization <input name="Organization" /></label>
        <label>备案 Filing <input name="Filing" /></label>
        <label>测评内容 EvaluateContent <textarea name="EvaluateContent"></textarea></label>
        <label>整改内容 RectifContent <textarea name="RectifContent"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
