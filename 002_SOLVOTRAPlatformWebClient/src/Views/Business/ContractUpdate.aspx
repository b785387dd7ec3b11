<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ContractUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ContractUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ContractService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=BiddingKey]', '/Services/Business/BiddingService.asmx/GetAllBidding'),
                   solvotra.fillSelect('.emp', '/Services/Platform/EmployeeService.asmx/GetAllEmployee')).then(function () { solvotra.callService(svc + 'GetContractByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); }); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || !a.SignDate || !a.StartDate || !a.OffDate || !a.IntoFileDate) { message('合同编号 Code, 合同名称 Name, 签订日期 SignDate, 开始日期 StartDate, 截止日期 OffDate, 归档日期 IntoFileDate 必填 required'); return; }
                a.IsValid = a.IsValid ? 1 : 0;
                a.IsArchive = a.IsArchive ? 1 : 0;
                // The Code must not belong to another row (ajaxAddValid gives the owner's key or -1).
                solvotra.callService(svc + 'ajaxAddValid', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('合同编号已存在 Code already used'); return; }
                    solvotra.callService(svc + 'UpdateContract', a, function (ok) {
                        if (ok) { location.href = 'ContractManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='ContractManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>合同编号 Code * <input name="Code" /></label>
        <label>合同名称 Name * <input name="Name" /></label>
        <label>投标 BiddingKey <select name="BiddingKey"><option value="0">(无 none)</option></select></label>
        <label>合同类型 ContractType <input name="ContractType" type="number" min="0" max="255" value="0" /></label>
        <label>合同金额 ContractSum <input name="ContractSum" type="number" value="0" /></label>
        <label>签订总额 SignTotal <input name="SignTotal" value="0" /></label>
        <label>签订日期 SignDate * <input name="SignDate" placeholder="yyyy-mm-dd" /></label>
        <label>开始日期 StartDate * <input name="StartDate" placeholder="yyyy-mm-dd" /></label>
        <label>截止日期 OffDate * <input name="OffDate" placeholder="yyyy-mm-dd" /></label>
        <label>归档编号 IntoFileCode <input name="IntoFileCode" /></label>
        <label>归档日期 IntoFileDate * <input name="IntoFileDate" placeholder="yyyy-mm-dd" /></label>
        <label>负责员工 EmployeeKey <select name="EmployeeKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label>起草人 WritersKey <select name="WritersKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label>签订人 SignKey <select name="SignKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label>移交人 TransferKey <select name="TransferKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label>接收人 ReceiveKey <select name="ReceiveKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label>审核人 AuditKey <select name="AuditKey" class="emp"><option value="0">(无 none)</option></select></label>
        <label><input type="checkbox" name="IsValid" checked="checked" /> 有效 IsValid</label>
        <label><input type="checkbox" name="IsArchive" /> 已归档 IsArchive</label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
