<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="InfoSystemUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.InfoSystemUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/InfoSystemService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=CustomerKey]', '/Services/Business/CustomerService.asmx/GetAllCustomer')).then(function () { solvotra.callService(svc + 'GetInfoSystemByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); }); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.CustomerKey) { message('名称 Name, 客户 Customer 必填 required'); return; }
                // The Name must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('信息系统已存在 System already exists'); return; }
                    solvotra.callService(svc + 'UpdateInfoSystem', a, function (ok) {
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
        <input type="hidden" name="Key" />
        <label>名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>客户 CustomerKey * <select name="CustomerKey"></select></label>
        <label>保护等级 ProtectionLevel <input name="ProtectionLevel" type="number" min="0" max="255" value="1" /></label>
        <label>业务信息安全等级 BusiSafeLevel <input name="BusiSafeLevel" type="number" min="0" max="255" value="1" /></label>
        <label>系统服务安全等级 SystemSafeLevel <input name="SystemSafeLevel" type="number" min="0" max="255" value="1" /></label>
        <label>系统类型 InfoSystemType <input name="InfoSystemType" type="number" min="0" max="255" value="0" /></label>
        <label>负责人 Manager <input name="Manager" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
