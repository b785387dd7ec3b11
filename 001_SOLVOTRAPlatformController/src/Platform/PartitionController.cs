/*
 * Manages partition records (OrgPartition) through a lazily created entity accessor, covering
 * listing, paged name search, lookup by key, add, update, delete, checking whether a value already
 * exists, and drag-and-drop reordering. Caller-supplied sort text and column names go through
 * IsOrderBy and IsColumn before they reach a query. New rows get Key and Sort values of the
 * current maximum plus one. Update, delete and reorder first load the entity through
 * GetPartitionByKey and then write it back through the same accessor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 分区信息控制器
    /// </summary>
    public class PartitionController : BaseController
    {
        /// <summary>
        /// Created on first read of PartitionDal and reused for the rest of this controller
        /// instance's life.
        /// </summary>
        private EntityObjectAccessor<OrgPartition> partitionDal;

        /// <summary>
        /// 获取分区信息数据访问对象
        /// </summary>
        public EntityObjectAccessor<OrgPartition> PartitionDal
        {
            get
            {
                // Lazy creation: the accessor is built on first use, so callers should go through
                // PartitionDal rather than the field.
                if (partitionDal == null)
                {
                    partitionDal = new EntityObjectAccessor<OrgPartition>();
                }
                return partitionDal;
            }
        }

        /// <summary>
        /// 获取分区信息所有数据
        /// </summary>
        /// <returns></returns>
        public IList<OrgPartition> GetAllPartition()
        {
            var users = PartitionDal.EntitiesAccessor.QueryAll();
            return users;
        }

        /// <summary>
        /// 分页查询分区信息列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="orderby">排序</param>
        /// <param name="name">查询条件</param>
        /// <returns></returns>
        public ORM.Engine.Common.EntityPagingData<OrgPartition> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Only property names with an optional asc/desc reach QueryPaging as the sort text,
            // while the name filter travels separately as the @name parameter.
            if (!IsOrderBy(orderby))
            {
                throw new ArgumentException("orderby");
            }
            // The filter is a substring match, so a name of "east" matches any Name containing
            // "east".
            var partitions = PartitionDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, PartitionDal.Database.CreateParameter("@name", name));
            return partitions;
        }

        /// <summary>
        /// Accepts a column name only if it holds letters, digits or underscores, optionally inside
        /// one pair of square brackets, and names a public instance property of OrgPartition,
        /// ignoring case; for example "[name]" is stripped to "name" and matches Name.
        /// </summary>
        private static bool IsColumn(string field)
        {
            if (string.IsNullOrEmpty(field))
            {
                return false;
            }
            // Strips brackets only when something lies between them; "[]" has length 2, is left as
            // is, and then fails the character check on '['.
            if (field.Length > 2 && field[0] == '[' && field[field.Length - 1] == ']')
            {
                field = field.Substring(1, field.Length - 2);
            }
            foreach (var c in field)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return typeof(OrgPartition).GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;
        }

        /// <summary>
        /// Null, empty or all-whitespace sort text is accepted so that paging can run unsorted;
        /// otherwise each comma-separated part must be a column from IsColumn plus an optional asc
        /// or desc.
        /// </summary>
        private static bool IsOrderBy(string orderby)
        {
            if (string.IsNullOrEmpty(orderby) || orderby.Trim().Length == 0)
            {
                return true;
            }
            foreach (var part in orderby.Split(','))
            {
                var tokens = part.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // For example "Sort desc, Name" passes, while "Name desc," fails because the empty
                // part after the trailing comma has zero tokens, and "Name desc x" fails with
                // three tokens.
                if (tokens.Length < 1 || tokens.Length > 2 || !IsColumn(tokens[0]))
                {
                    return false;
                }
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据分区信息主键，获取分区信息实体对象
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public OrgPartition GetPartitionByKey(int Key)
        {
            // Looks the entity up by its Key column; the update, delete and reorder methods all
            // rely on this to load the row they change.
            var user = PartitionDal.CreateEntity("Key", Key);
            return user;
        }

        /// <summary>
        /// 添加分区信息
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="Code">编码</param>
        /// <param name="PartType">分区类型</param>
        /// <param name="BuildDate">成立日期</param>
        /// <param name="Address">地址</param>
        /// <param name="ZipCode">邮政编码</param>
        /// <param name="Tel">电话</param>
        /// <param name="Email">邮箱</param>
        /// <param name="LinkManKey">联系人Key</param>
        /// <param name="Remark">备注</param>
        /// <returns></returns>
        public bool AddPartition(string Name, string ShortName, string Code, int PartType, string BuildDate, string Address, string ZipCode, string Tel, string Email, int LinkManKey, string Remark)
        {
            var partition = PartitionDal.EntitiesAccessor.CreateEntity();
            // The key is the current maximum Key plus one, so with keys up to 12 the new row gets
            // 13.
            partition.Key = Convert.ToInt32(PartitionDal.GetMaxValue("Key")) + 1;
            partition.Name = Name;
            partition.ShortName = ShortName;
            partition.Code = Code;
            // Convert.ToByte throws OverflowException for a PartType outside 0 to 255.
            partition.PartType = Convert.ToByte(PartType);
            // Parsed with the current culture; a null string gives DateTime.MinValue, and text
            // that does not parse throws FormatException.
            partition.BuildDate = Convert.ToDateTime(BuildDate);
            partition.Address = Address;
            partition.ZipCode = ZipCode;
            partition.Tel = Tel;
            partition.Email = Email;
            partition.LinkManKey = LinkManKey;
            // New partitions go to the end: with a highest Sort of 4 the new Sort is 5.
            partition.Sort = Convert.ToInt32(PartitionDal.GetMaxValue("Sort")) + 1;
            partition.Remark = Remark;
            // The creator is the key of the user logged in for the current request.
            partition.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            partition.CreateDate = DateTime.Now;
            partition.ModifyDate = DateTime.Now;
            var rowCounts = PartitionDal.EntitiesAccessor.AddEntity(partition);
            return rowCounts > 0;
        }

        /// <summary>
        /// 更新分区信息
        /// </summary>
        /// <param name="Key">主键</param>
        /// <param name="Name">名称</param>
        /// <param name="ShortName">简称</param>
        /// <param name="Code">编码</param>
        /// <param name="PartType">分区类型</param>
        /// <param name="BuildDate">成立日期</param>
        /// <param name="Address">地址</param>
        /// <param name="ZipCode">邮政编码</param>
        /// <param name="Tel">电话</param>
        /// <param name="Email">邮箱</param>
        /// <param name="LinkManKey">联系人Key</param>
        /// <param name="Remark">备注</param>
        public bool UpdatePartition(int Key, string Name, string ShortName, string Code, int PartType, string BuildDate, string Address, string ZipCode, string Tel, string Email, int LinkManKey, string Remark)
        {
            // Key, Sort and the creation fields are left as loaded; only the editable fields and
            // the modifier fields are overwritten.
            var partition = this.GetPartitionByKey(Key);
            partition.Name = Name;
            partition.ShortName = ShortName;
            partition.Code = Code;
            partition.PartType = Convert.ToByte(PartType);
            partition.BuildDate = Convert.ToDateTime(BuildDate);
            partition.Address = Address;
            partition.ZipCode = ZipCode;
            partition.Tel = Tel;
            partition.Email = Email;
            partition.LinkManKey = LinkManKey;
            partition.Remark = Remark;
            partition.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            partition.ModifyDate = DateTime.Now;
            var rowCounts = PartitionDal.EntitiesAccessor.UpdateEntity(partition);
            return rowCounts > 0;
        }

        /// <summary>
        /// 根据主键删除分区信息
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool DeletePartition(int Key)
        {
            OrgPartition partition = this.GetPartitionByKey(Key);
            // The row is loaded first so that its PrimaryKey object can be handed to DeleteEntity.
            var key = partition.PrimaryKey;
            var rowCounts = PartitionDal.EntitiesAccessor.DeleteEntity(key);
            return rowCounts > 0;
        }

        /// <summary>
        /// 验证数据库已经存在的分区信息
        /// </summary>
        /// <param name="DBField">验证字段</param>
        /// <param name="Value">验证值</param>
        /// <returns></returns>
        public int AjaxValidate(string DBField, string Value)
        {
            // DBField is checked first so that only a real OrgPartition property name is used as
            // the query column.
            if (!IsColumn(DBField))
            {
                throw new ArgumentException("DBField");
            }
            var items = PartitionDal.EntitiesAccessor.Query(DBField, Value);
            if (items.Count > 0)
            {
                // Returns the Key of the first row holding the value, or -1 when no row holds it.
                return items[0].Key;
            }
            else
                return -1;
        }


        /// <summary>
        /// 排序操作(拖放节点的时候)
        /// </summary>
        /// <param name="Target"></param>
        /// <param name="Sourse"></param>
        public bool MoveNode(int Target, int Sourse)
        {
            // Any exception while loading or saving either partition turns into a false result;
            // the row counts from UpdateEntity are not checked, so true means only that nothing
            // threw.
            try
            {
                var targetInfo = this.GetPartitionByKey(Target);
                var sourceInfo = this.GetPartitionByKey(Sourse);
                //1、交换排序
                int intTemp = 0;
                // Swaps the two Sort values; for example target Sort 3 and source Sort 7 become 7
                // and 3.
                intTemp = targetInfo.Sort;
                targetInfo.Sort = sourceInfo.Sort;
                sourceInfo.Sort = intTemp;
                //2、更新
                PartitionDal.EntitiesAccessor.UpdateEntity(targetInfo);
                PartitionDal.EntitiesAccessor.UpdateEntity(sourceInfo);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
