<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="CustomerAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.CustomerAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/CustomerService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name) { message('名称 Name 必填 required'); return; }
                // The Name must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('客户已存在 Customer already exists'); return; }
                    solvotra.callService(svc + 'AddCustomer', a, function (ok) {
                        if (ok) { location.href = 'CustomerManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='CustomerManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>法人代表 LegalRepName <input name="LegalRepName" /></label>
        <label>行业类型 IndustryType <input name="IndustryType" type="number" min="0" max="255" value="0" /></label>
        <label>安全主管部门 SecurityDepartment <input name="SecurityDepartment" /></label>
        <label>客户类型 CustomerType <input name="CustomerType" type="number" min="0" max="255" value="0" /></label>
        <label>地址 Address <input name="Address" /></label>
        <label>邮编 ZipCode <input name="ZipCode" /></label>
        <label>邮箱 Email <input name="Email" /></label>
        <label>电话 Tel <input name="Tel" /></label>
        <label>传真 Fax <input name="Fax" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
