<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="PartitionUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PartitionUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/PartitionService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.callService('/Services/Platform/LinkManService.asmx/LoadGridData', { pageIndex: 0, pageSize: 1000, orderby: 'Key asc', name: '' }, function (data) {
                $.each(data.rows, function (i, m) { $('<option/>').val(m.Key).text(m.Name).appendTo('[name=LinkManKey]'); });
                solvotra.callService(svc + 'GetPartitionByKey', { Key: solvotra.query('key') }, function (p) { solvotra.fillForm('#form', p); });
            });
            // Required fields, then the Code must not belong to another partition (AjaxValidate gives the owner's Key or -1).
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.Code || !a.BuildDate) { message('名称、编码、成立日期必填 Name, Code and BuildDate are required'); return; }
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('编码已存在 Code already used'); return; }
                    solvotra.callService(svc + 'UpdatePartition', a, function (ok) {
                        if (ok) { location.href = 'PartitionManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='PartitionManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>编码 Code * <input name="Code" /></label>
        <label>类型 PartType <input name="PartType" type="number" value="0" /></label>
        <label>成立日期 BuildDate * <input name="BuildDate" placeholder="yyyy-mm-dd" /></label>
        <label>地址 Address <input name="Address" /></label>
        <label>邮编 ZipCode <input name="ZipCode" /></label>
        <label>电话 Tel <input name="Tel" /></label>
        <label>邮箱 Email <input name="Email" /></label>
        <label>联系人 LinkManKey <select name="LinkManKey"><option value="0"></option></select></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
