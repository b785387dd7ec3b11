/*
 * Maintains the organisation's company, legal-person and legal-representative records, each
 * treated as a single-row table read through its own lazily created entity accessor. Each getter
 * loads all rows and returns the first, or null when the table is empty. Each update method works
 * as an upsert: it calls the matching getter, creates and adds a new entity when nothing is
 * stored, and otherwise overwrites the loaded one, in both cases setting Key to 1. The creating
 * branch stamps CreateUser and both dates, and the updating branch stamps ModifyUser and
 * ModifyDate, with the user taken from PlatformContext.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.Platform.Data.Entities;


namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 公司信息业务逻辑处理类
    /// </summary>
    public class CompanyController:BaseController
    {
        /// <summary>
        /// Backs CompanyDal and stays null until that property is first read.
        /// </summary>
        private Data.EntityObjectAccessor<Data.Entities.OrgCompany> companyDal;
        /// <summary>
        /// Backs LegalPersonDal and is created on first read of that property.
        /// </summary>
        private Data.EntityObjectAccessor<Data.Entities.OrgLegalPerson> legalPersonDal;
        /// <summary>
        /// Backs LegalRepDal and is created on first read of that property.
        /// </summary>
        private Data.EntityObjectAccessor<Data.Entities.OrgLegalRep> legalRepDal;
        /// <summary>
        /// 公司信息数据访问
        /// </summary>
        public Data.EntityObjectAccessor<Data.Entities.OrgCompany> CompanyDal
        {
            get
            {
                // Built once per controller instance and reused afterwards; LegalPersonDal and
                // LegalRepDal follow the same pattern.
                if (companyDal == null)
                {
                    companyDal = new Data.EntityObjectAccessor<Data.Entities.OrgCompany>();
                }
                return companyDal;
            }
        }

        /// <summary>
        /// 法人信息数据访问
        /// </summary>
        public Data.EntityObjectAccessor<Data.Entities.OrgLegalPerson> LegalPersonDal
        {
            get
            {
                if (legalPersonDal == null)
                {
                    legalPersonDal = new Data.EntityObjectAccessor<Data.Entities.OrgLegalPerson>();
                }
                return legalPersonDal;
            }
        }

        /// <summary>
        /// 法人代表信息数据访问
        /// </summary>
        public Data.EntityObjectAccessor<Data.Entities.OrgLegalRep> LegalRepDal
        {
            get
            {
                if (legalRepDal == null)
                {
                    legalRepDal = new Data.EntityObjectAccessor<Data.Entities.OrgLegalRep>();
                }
                return legalRepDal;
            }
        }

        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <returns>返回公司信息</returns>
        public Data.Entities.OrgCompany GetCompany()
        {
            // Every company row is loaded, but only the first is used, and which row counts as
            // first depends on the order QueryAll returns.
            IList<OrgCompany> companyList = this.CompanyDal.EntitiesAccessor.QueryAll();
            OrgCompany company = null;
            if (companyList.Count > 0)
            {
                company = companyList[0];
            }
            // Null signals an empty table, which UpdateCompany uses to choose insert over update.
            return company;
        }

        /// <summary>
        /// 获取公司法人信息
        /// </summary>
        /// <returns>返回公司法人信息</returns>
        public Data.Entities.OrgLegalPerson GetLegalPerson()
        {
            // Same first-row rule as GetCompany, applied to legal-person rows.
            IList<OrgLegalPerson> legalPersonList = this.LegalPersonDal.EntitiesAccessor.QueryAll();
            OrgLegalPerson legalPerson = null;
            if (legalPersonList.Count > 0)
            {
                legalPerson = legalPersonList[0];
            }
            return legalPerson;
        }

        /// <summary>
        /// 获取公司法人代表信息
        /// </summary>
        /// <returns>返回公司法人代表信息</returns>
        public Data.Entities.OrgLegalRep GetLegalRep()
        {
            // Same first-row rule, applied to legal-representative rows; null means none is
            // stored.
            IList<OrgLegalRep> legalRepList = this.LegalRepDal.EntitiesAccessor.QueryAll();
            OrgLegalRep legalRep = null;
            if (legalRepList.Count > 0)
            {
                legalRep = legalRepList[0];
            }
            return legalRep;
        }

        /// <summary>
        /// 修改公司信息
        /// </summary>
        /// <param name="CompCode">公司编码</param>
        /// <param name="OrgCode">组织机构代码</param>
        /// <param name="CompName">公司名称[全称]</param>
        /// <param name="ShortName">公司名称[简称]</param>
        /// <param name="CompEngName">公司英文名称</param>
        /// <param name="RegAddr">公司注册地址</param>
        /// <param name="RegAddrZipCode">注册邮编</param>
        /// <param name="Address">公司办公地址</param>
        /// <param name="ZipCode">联系地址邮编</param>
        /// <param name="Email">电子信箱</param>
        /// <param name="Tel">公司办公室电话</param>
        /// <param name="BusiCretifCode">企业法人营业执照号</param>
        /// <param name="BusiCretifValidity">营业执照有效期</param>
        /// <param name="TaxCode">税号</param>
        /// <param name="EconomicType">经济类型</param>
        /// <param name="EmpCounts">单位从业人数</param>
        /// <param name="TechEmpCounts">技术人员总人数</param>
        /// <param name="AssetsTotal">资产合计(万元)</param>
        /// <param name="FixedAssetsTotal">固定总资产(万元)</param>
        /// <param name="DebtAssetRatio">资产负债率(%)</param>
        /// <param name="Summary">摘要</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateCompany(string CompCode, string OrgCode, string CompName, string ShortName, string CompEngName, string RegAddr, string RegAddrZipCode, string Address, string ZipCode, string Email,
            string Tel, string BusiCretifCode, string BusiCretifValidity, string TaxCode, int EconomicType, int EmpCounts, int TechEmpCounts, decimal AssetsTotal, decimal FixedAssetsTotal, decimal DebtAssetRatio, string Summary)
        {
            // The stored record decides the branch: null from GetCompany means insert, and
            // anything else means the loaded row is changed in place.
            Data.Entities.OrgCompany entity = GetCompany();
            int result = 0;
            // For a reference type default(OrgCompany) is null, so this is a null check.
            if (entity == default(OrgCompany))
            {
                entity = this.CompanyDal.EntitiesAccessor.CreateEntity();
                // The single company row is created under the fixed key 1.
                entity.Key = 1;
                entity.CompCode = CompCode;
                entity.OrgCode = OrgCode;
                entity.CompName = CompName;
                entity.ShortName = ShortName;
                entity.CompEngName = CompEngName;
                entity.RegAddr = RegAddr;
                entity.RegAddrZipCode = RegAddrZipCode;
                entity.Address = Address;
                entity.ZipCode = ZipCode;
                entity.Email = Email;
                entity.Tel = Tel;
                entity.BusiCretifCode = BusiCretifCode;
                // A null validity string gives DateTime.MinValue, and unparsable text throws
                // FormatException before anything is written.
                entity.BusiCretifValidity = Convert.ToDateTime(BusiCretifValidity);
                entity.TaxCode = TaxCode;
                // EconomicType must be in 0–255 or Convert.ToByte throws OverflowException.
                entity.EconomicType = Convert.ToByte(EconomicType);
                entity.EmpCounts = EmpCounts;
                entity.TechEmpCounts = TechEmpCounts;
                // The decimal totals and ratio are stored exactly as passed, with no conversion or
                // range check here.
                entity.AssetsTotal = AssetsTotal;
                entity.FixedAssetsTotal = FixedAssetsTotal;
                entity.DebtAssetRatio = DebtAssetRatio;
                entity.Summary = Summary;
                // The creating branch records the creator and sets both dates to now, and it sets
                // no Remark.
                entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.CreateDate = DateTime.Now;
                entity.ModifyDate = DateTime.Now;
                // AddEntity returns the affected-row count, which the final comparison turns into
                // true or false.
                result = this.CompanyDal.EntitiesAccessor.AddEntity(entity);
            }
            else
            {
                // Key is set to 1 on the update branch as well, so the loaded first row is written
                // with key 1.
                entity.Key = 1;
                entity.CompCode = CompCode;
                entity.OrgCode = OrgCode;
                entity.CompName = CompName;
                entity.ShortName = ShortName;
                entity.CompEngName = CompEngName;
                entity.RegAddr = RegAddr;
                entity.RegAddrZipCode = RegAddrZipCode;
                entity.Address = Address;
                entity.ZipCode = ZipCode;
                entity.Email = Email;
                entity.Tel = Tel;
                entity.BusiCretifCode = BusiCretifCode;
                // Same date rule as the insert branch: null gives DateTime.MinValue, and malformed
                // text throws.
                entity.BusiCretifValidity = Convert.ToDateTime(BusiCretifValidity);
                entity.TaxCode = TaxCode;
                entity.EconomicType = Convert.ToByte(EconomicType);
                entity.EmpCounts = EmpCounts;
                entity.TechEmpCounts = TechEmpCounts;
                entity.AssetsTotal = AssetsTotal;
                entity.FixedAssetsTotal = FixedAssetsTotal;
                entity.DebtAssetRatio = DebtAssetRatio;
                entity.Summary = Summary;
                // The updating branch records only the modifier and modify date; CreateUser and
                // CreateDate keep their loaded values.
                entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.ModifyDate = DateTime.Now;
                // Remark is cleared to an empty string on every company update.
                entity.Remark = "";
                result = this.CompanyDal.EntitiesAccessor.UpdateEntity(entity);
            }
            // True when the add or update reported at least one affected row.
            return result > 0;
        }

        /// <summary>
        /// 修改公司法人信息
        /// </summary>
        /// <param name="Name">姓名</param>
        /// <param name="ShortName">姓名简拼</param>
        /// <param name="Code">组织机构代码</param>
        /// <param name="LegalPersonType">主体类型</param>
        /// <param name="RegisterCode">注册号</param>
        /// <param name="IssuedOrgan">发证机关</param>
        /// <param name="ValidityBegin">有效期开始日期</param>
        /// <param name="ValidityEnd">有效期结束日期</param>
        /// <param name="Address">注册地址</param>
        /// <param name="Summary">摘要</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateLegalPerson(string Name, string ShortName, string Code, int LegalPersonType, string RegisterCode, string IssuedOrgan, string ValidityBegin, string ValidityEnd, string Address, string Summary)
        {
            // Same upsert pattern as UpdateCompany: null from GetLegalPerson selects the insert
            // branch.
            Data.Entities.OrgLegalPerson entity = GetLegalPerson();
            int result = 0;
            if (entity == default(OrgLegalPerson))
            {
                entity = this.LegalPersonDal.EntitiesAccessor.CreateEntity();
                // The single legal-person row is created under key 1, as with the company row.
                entity.Key = 1;
                entity.Name = Name;
                entity.ShortName = ShortName;
                entity.Code = Code;
                // LegalPersonType must fit in a byte (0–255) or an OverflowException is thrown.
                entity.LegalPersonType = Convert.ToByte(LegalPersonType);
                entity.RegisterCode = RegisterCode;
                entity.IssuedOrgan = IssuedOrgan;
                // Both validity dates are parsed from strings; null gives DateTime.MinValue, and
                // malformed text throws FormatException.
                entity.ValidityBegin = Convert.ToDateTime(ValidityBegin);
                entity.ValidityEnd = Convert.ToDateTime(ValidityEnd);
                entity.Address = Address;
                entity.Summary = Summary;
                entity.Summary = Summary;
                // On creation the current user becomes CreateUser, and both dates are set to now.
                entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.CreateDate = DateTime.Now;
                entity.ModifyDate = DateTime.Now;
                result = this.LegalPersonDal.EntitiesAccessor.AddEntity(entity);
            }
            else
            {
                // Key is set to 1 here too, keeping the stored legal-person row at key 1.
                entity.Key = 1;
                entity.Name = Name;
                entity.ShortName = ShortName;
                entity.Code = Code;
                entity.LegalPersonType = Convert.ToByte(LegalPersonType);
                entity.RegisterCode = RegisterCode;
                entity.IssuedOrgan = IssuedOrgan;
                entity.ValidityBegin = Convert.ToDateTime(ValidityBegin);
                entity.ValidityEnd = Convert.ToDateTime(ValidityEnd);
                entity.Address = Address;
                entity.Summary = Summary;
                entity.Summary = Summary;
                // Only the modifier fields are stamped on update, so the creation fields keep
                // their loaded values.
                entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.ModifyDate = DateTime.Now;
                // Remark is cleared to an empty string on every legal-person update.
                entity.Remark = "";
                result = this.LegalPersonDal.EntitiesAccessor.UpdateEntity(entity);
            }
            // Converts the affected-row count from AddEntity or UpdateEntity to a success flag.
            return result > 0;
        }

        /// <summary>
        /// 修改公司法人代表信息
        /// </summary>
        /// <param name="Name">姓名</param>
        /// <param name="Post">职务</param>
        /// <param name="AuthorizeOrgan">授权机构</param>
        /// <param name="CretifType">证件类型</param>
        /// <param name="CretifCode">证件号码</param>
        /// <param name="Tel">电话号码</param>
        /// <param name="Phone">移动电话</param>
        /// <param name="Email">电子邮件</param>
        /// <param name="Address">地址</param>
        /// <param name="Remark">备注</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateLegalRep(string Name, string Post, string AuthorizeOrgan, int CretifType, string CretifCode, string Tel, string Phone, string Email, string Address, string Remark)
        {
            // Same upsert pattern as the other two records, except that Remark comes from the
            // caller on both branches instead of being cleared.
            Data.Entities.OrgLegalRep entity = GetLegalRep();
            int result = 0;
            if (entity == default(OrgLegalRep))
            {
                entity = this.LegalRepDal.EntitiesAccessor.CreateEntity();
                // The single legal-representative row is created under key 1.
                entity.Key = 1;
                entity.Name = Name;
                entity.Post = Post;
                entity.AuthorizeOrgan = AuthorizeOrgan;
                // CretifType must fit in a byte (0–255) or Convert.ToByte throws
                // OverflowException.
                entity.CretifType = Convert.ToByte(CretifType);
                entity.CretifCode = CretifCode;
                entity.Tel = Tel;
                entity.Phone = Phone;
                entity.Email = Email;
                entity.Address = Address;
                entity.Remark = Remark;
                // The creating branch records the creator and sets both dates to now.
                entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.CreateDate = DateTime.Now;
                entity.ModifyDate = DateTime.Now;
                result = this.LegalRepDal.EntitiesAccessor.AddEntity(entity);
            }
            else
            {
                // Key is set to 1 on the update branch as well.
                entity.Key = 1;
                entity.Name = Name;
                entity.Post = Post;
                entity.AuthorizeOrgan = AuthorizeOrgan;
                entity.CretifType = Convert.ToByte(CretifType);
                entity.CretifCode = CretifCode;
                entity.Tel = Tel;
                entity.Phone = Phone;
                entity.Email = Email;
                entity.Address = Address;
                entity.Remark = Remark;
                // The updating branch stamps ModifyUser and ModifyDate only; the creation fields
                // keep their loaded values.
                entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.ModifyDate = DateTime.Now;
                result = this.LegalRepDal.EntitiesAccessor.UpdateEntity(entity);
            }
            // True when the add or update affected at least one row.
            return result > 0;
        }
    }
}
