<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="CompanyBasicInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.CompanyBasicInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/CompanyService.asmx/';
        $(function () {
            solvotra.callService(svc + 'GetCompany', {}, function (x) { solvotra.fillForm('#company', x); });
            $('#company .save').click(function () {
                var a = solvotra.collectForm('#company'), $msg = $('#company .message');
                if (!a.CompName || !a.BusiCretifValidity) { $msg.text('CompName, BusiCretifValidity 必填 required'); return; }
                solvotra.callService(svc + 'UpdateCompany', a, function (ok) { $msg.text(ok ? '已保存 Saved' : '保存失败 Not saved'); },
                    function (m) { $msg.text(m); });
            });
            solvotra.callService(svc + 'GetLegalPerson', {}, function (x) { solvotra.fillForm('#legalPerson', x); });
            $('#legalPerson .save').click(function () {
                var a = solvotra.collectForm('#legalPerson'), $msg = $('#legalPerson .message');
                if (!a.Name || !a.ValidityBegin || !a.ValidityEnd) { $msg.text('Name, ValidityBegin, ValidityEnd 必填 required'); return; }
                solvotra.callService(svc + 'UpdateLegalPerson', a, function (ok) { $msg.text(ok ? '已保存 Saved' : '保存失败 Not saved'); },
                    function (m) { $msg.text(m); });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3>公司基本信息 Company</h3>
    <div id="company">
        <label>公司编码 CompCode <input name="CompCode" /></label>
        <label>组织机构代码 OrgCode <input name="OrgCode" /></label>
        <label>公司名称 CompName * <input name="CompName" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>英文名称 CompEngName <input name="CompEngName" /></label>
        <label>注册地址 RegAddr <input name="RegAddr" /></label>
        <label>注册邮编 RegAddrZipCode <input name="RegAddrZipCode" /></label>
        <label>办公地址 Address <input name="Address" /></label>
        <label>邮编 ZipCode <input name="ZipCode" /></label>
        <label>电子信箱 Email <input name="Email" /></label>
        <label>电话 Tel <input name="Tel" /></label>
        <label>营业执照号 BusiCretifCode <input name="BusiCretifCode" /></label>
        <label>营业执照有效期(yyyy-mm-dd) BusiCretifValidity * <input name="BusiCretifValidity" /></label>
        <label>税号 TaxCode <input name="TaxCode" /></label>
        <label>经济类型 EconomicType <input name="EconomicType" value="0" /></label>
        <label>从业人数 EmpCounts <input name="EmpCounts" value="0" /></label>
        <label>技术人员数 TechEmpCounts <input name="TechEmpCounts" value="0" /></label>
        <label>资产合计(万元) AssetsTotal <input name="AssetsTotal" value="0" /></label>
        <label>固定总资产(万元) FixedAssetsTotal <input name="FixedAssetsTotal" value="0" /></label>
        <label>资产负债率(%) DebtAssetRatio <input name="DebtAssetRatio" value="0" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <button type="button" class="save">保存</button>
        <div class="message"></div>
    </div>
    <h3>法人信息 Legal person</h3>
    <div id="legalPerson">
        <label>法人名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>组织机构代码 Code <input name="Code" /></label>
        <label>主体类型 LegalPersonType <input name="LegalPersonType" value="0" /></label>
        <label>注册号 RegisterCode <input name="RegisterCode" /></label>
        <label>发证机关 IssuedOrgan <input name="IssuedOrgan" /></label>
        <label>有效期开始(yyyy-mm-dd) ValidityBegin * <input name="ValidityBegin" /></label>
        <label>有效期结束(yyyy-mm-dd) ValidityEnd * <input name="ValidityEnd" /></label>
        <label>注册地址 Address <input name="Address" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <button type="button" class="save">保存</button>
        <div class="message"></div>
    </div>
</asp:Content>
