<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ContactUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ContactUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ContactService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=SexKey]', '/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 1 }),
                   solvotra.fillSelect('[name=CustomerKey]', '/Services/Business/CustomerService.asmx/GetAllCustomer')).then(function () { solvotra.callService(svc + 'GetContactByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); }); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.CustomerKey) { message('姓名 Name, 客户 Customer 必填 required'); return; }
                // The Name must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('联系人已存在 Contact already exists'); return; }
                    solvotra.callService(svc + 'UpdateContact', a, function (ok) {
                        if (ok) { location.href = 'ContactManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='ContactManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>姓名 Name * <input name="Name" /></label>
        <label>性别 SexKey <select name="SexKey"></select></label>
        <label>生日 Birthday <input name="Birthday" placeholder="yyyy-mm-dd" /></label>
        <label>客户 CustomerKey * <select name="CustomerKey"></select></label>
        <label>部门 Department <input name="Department" /></label>
        <label>职务 Position <input name="Position" /></label>
        <label>电话 Tel <input name="Tel" /></label>
        <label>手机 Phone <input name="Phone" /></label>
        <label>邮箱 Email <input name="Email" /></label>
        <label>地址 Address <input name="Address" /></label>
        <label>邮编 ZipCode <input name="ZipCode" /></label>
        <label>QQ <input name="QQ" /></label>
        <label>MSN <input name="MSN" /></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
