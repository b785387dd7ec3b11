/*
 * Reads and writes EmpCertificate rows through a lazily created accessor. It pages one employee's
 * certificates, loads one by ID, adds, updates and deletes, and finds a certificate ID by a field
 * value. Writes copy the arguments onto an entity and stamp the logged-in user from
 * PlatformContext. They treat more than zero affected rows as success.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 证书控制器
    /// </summary>
    public class CertificateController : BaseController
    {
        #region DAL
        /// <summary>
        /// Null until CertificateDal is first read, then reused by every later call.
        /// </summary>
        private EntityObjectAccessor<EmpCertificate> certificateDal = null;
        public EntityObjectAccessor<EmpCertificate> CertificateDal
        {
            get
            {
                if (this.certificateDal == null)
                {
                    this.certificateDal = new EntityObjectAccessor<EmpCertificate>();
                }
                return this.certificateDal;
            }
        }
        #endregion
        #region 获取
        public EmpCertificate GetCertificateById(Int32 Id)
        {
            // Loads the entity whose ID column equals Id.
            return this.CertificateDal.CreateEntity("ID", Id);
        }
        /// <summary>
        /// 获取员工证书信息分页
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public EntityPagingData<EmpCertificate> GetPagingData(Int32 pageIndex, Int32 pageSize, String orderby,int EmpKey)
        {
            // Only certificates whose EmpKey equals the given employee key are paged; QueryPaging
            // takes pageSize before pageIndex.
            EntityPagingData<EmpCertificate> pData = CertificateDal.EntitiesAccessor.QueryPaging("(EmpKey = @empKey)", pageSize, pageIndex, orderby, CertificateDal.Database.CreateParameter("@empKey", EmpKey));

            return pData;
        }
        #endregion

        #region 操作
        /// <summary>
        /// 添加证书
        /// </summary>
        /// <returns></returns>
        public Boolean AddCertificate(Int32 EmpKey, String GetDate, String Name, String IssuingUnit, String Summary)
        {
            // No ID is assigned here; EmpKey ties the new certificate to its employee.
            EmpCertificate obj = CertificateDal.EntitiesAccessor.CreateEntity();

            obj.EmpKey = EmpKey;
            // Convert.ToDateTime throws FormatException for text it cannot parse and gives
            // DateTime.MinValue for null.
            obj.GetDate = Convert.ToDateTime(GetDate);
            obj.Name = Name;
            obj.IssuingUnit = IssuingUnit;
            obj.Summary = Summary;
            // Remark always starts empty, and UpdateCertificate never changes it.
            obj.Remark = "";
            obj.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            obj.CreateDate = DateTime.Now;
            obj.ModifyDate = DateTime.Now;

            int num = CertificateDal.EntitiesAccessor.AddEntity(obj);
            return num > 0;

        }

        /// <summary>
        /// 修改证书
        /// </summary>
        /// <returns></returns>
        public Boolean UpdateCertificate(Int32 Id, String GetDate, String Name, String IssuingUnit, String Summary)
        {
            // EmpKey, Remark and the create fields keep their stored values; only the date, name,
            // issuing unit, summary and modify fields change.
            EmpCertificate obj = this.GetCertificateById(Id);
            obj.GetDate = Convert.ToDateTime(GetDate);
            obj.Name = Name;
            obj.IssuingUnit = IssuingUnit;
            obj.Summary = Summary;
            obj.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            obj.ModifyDate = DateTime.Now;

            int num = CertificateDal.EntitiesAccessor.UpdateEntity(obj);
            return num > 0;
        }

        /// <summary>
        /// 批量删除证书
        /// </summary>
        /// <returns></returns>
        public Boolean DeleteCertificate(string IDs)
        {
            // Empty entries are skipped, e.g. "7,,9" deletes IDs 7 and 9; an empty string deletes
            // nothing and returns true, and a non-numeric entry throws after earlier deletions
            // have run.
            string[] strs = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int sucessCount = 0;
            for (int i = 0; i < strs.Length; i++)
            {
                // A failed delete is counted against success but does not stop the remaining
                // deletions.
                bool temp = DeleteCertificate(Convert.ToInt32(strs[i]));
                if (temp)
                    sucessCount++;
            }

            return sucessCount == strs.Length;
        }
        /// <summary>
        /// 删除证书
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Boolean DeleteCertificate(Int32 Id)
        {
            EmpCertificate obj = this.GetCertificateById(Id);
            var key = obj.PrimaryKey;
            int num = CertificateDal.EntitiesAccessor.DeleteEntity(key);
            return num > 0;
        }
        #endregion

        /// <summary>
        /// 验证方法ajax
        /// </summary>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField names the column to match; the ID of the first matching row is returned, or
            // -1 when none matches.
            IList<EmpCertificate> list = CertificateDal.EntitiesAccessor.Query(DBField, Value);
            if (list.Count > 0)
            {
                return list[0].ID;
            }
            return -1;
        }
    }
}
