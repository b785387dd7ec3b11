/*
 * Job-position (EmpPosition) records are listed, paged, looked up by key or by any field value,
 * added, updated, deleted and reordered through one EntityObjectAccessor that is created on first
 * use. Positions carry a Sort value: AddPosition places a new one after the current maximum,
 * GetAllPosition returns them in Sort order, and MoveNode swaps the Sort values of two positions.
 * Update and delete first load the stored entity through GetPositionByKey. Writes stamp the
 * current login's user key and the current time.
 */
using System;
using System.Collections.Generic;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Controller.Platform
{
    [Serializable]
    public class PositionController : BaseController
    {
        #region DataAccess
        /// <summary>
        /// 职位数据访问接口
        /// </summary>
        private EntityObjectAccessor<EmpPosition> _positionDal;

        /// <summary>
        /// 职位数据访问接口
        /// </summary>
        public EntityObjectAccessor<EmpPosition> PositionDal
        {
            get
            {
                // The accessor is built on the first read of this property and reused by later
                // calls on the same instance.
                if (_positionDal == null)
                {
                    _positionDal = new EntityObjectAccessor<EmpPosition>();
                }
                return _positionDal;
            }
        }
        #endregion

        #region 实体成员方法

        #region 获取职位信息

        /// <summary>
        /// 获取所有职位信息
        /// </summary>
        public IList<EmpPosition> GetAllPosition()
        {
           // The always-true "1=1" lets the condition string carry the ORDER BY, so every position
           // comes back sorted by Sort, ascending by default.
           return PositionDal.EntitiesAccessor.Query(" 1=1 Order By Sort ");
        }

        /// <summary>
        /// 按页获取职位信息
        /// </summary>
        public EntityPagingData<EmpPosition> GetPagingData(int pageIndex, int pageSize, string orderby, string name)
        {
            // The name goes in as a parameter wrapped in % on both sides, so any Name containing
            // it matches. Note that pageSize is passed before pageIndex.
            EntityPagingData<EmpPosition> TempPositionData = PositionDal.EntitiesAccessor.QueryPaging("Name like N'%'+@name+N'%' ", pageSize, pageIndex, orderby, new System.Data.Common.DbParameter[] { PositionDal.Database.CreateParameter("@name", name) });

            return TempPositionData;
        }

        /// <summary>
        /// 按Key查询职位信息
        /// </summary>
        public EmpPosition GetPositionByKey(int Key)
        {
            // The `as` cast gives null instead of an exception when the accessor returns something
            // other than an EmpPosition.
            EmpPosition TempPosition = PositionDal.CreateEntity("Key", Key) as EmpPosition;

            return TempPosition;
        }
        #endregion 

        #region 添加、修改、删除职位记录

        #region 添加职位信息
        /// <summary>
        ///  添加职位信息
        /// </summary>
        public bool AddPosition(string Name, string ShortName, string Code, string Summary)
        {
            EmpPosition CreateEntity = PositionDal.EntitiesAccessor.CreateEntity();

            // Key and Sort each take their current maximum plus one. For example, Sort values 1 to
            // 5 give the new position Sort 6, which places it last in GetAllPosition.
            CreateEntity.Key = Convert.ToInt32(PositionDal.GetMaxValue("Key")) + 1;
            CreateEntity.Name = Name;
            CreateEntity.ShortName = ShortName;
            CreateEntity.Code = Code;
            CreateEntity.Sort = Convert.ToInt32(PositionDal.GetMaxValue("Sort")) + 1;
            CreateEntity.Summary = Summary;
            CreateEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            CreateEntity.CreateDate = System.DateTime.Now;
            CreateEntity.ModifyDate = DateTime.Now;
            CreateEntity.Remark = "";
            int result = PositionDal.EntitiesAccessor.AddEntity(CreateEntity);
            return result > 0;
        }
        #endregion

        #region 更新职位信息
        /// <summary>
        /// 更新职位
        /// </summary>
        public bool UpdatePosition(int Key, string Name, string ShortName, string Code, string Summary)
        {
            // Sort is left untouched here; order changes only through MoveNode.
            EmpPosition TempPosition = GetPositionByKey(Key);

            TempPosition.Name = Name;
            TempPosition.ShortName = ShortName;
            TempPosition.Code = Code;
            TempPosition.Summary = Summary;
          
            TempPosition.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            TempPosition.ModifyDate = System.DateTime.Now;
            // Every update clears Remark to an empty string.
            TempPosition.Remark = "";

            int result = PositionDal.EntitiesAccessor.UpdateEntity(TempPosition);
            return result > 0;
        }


        #endregion

        #region 删除职位信息
        /// <summary>
        /// 删除职位信息
        /// </summary>
        public bool DeletePosition(int Key)
        {
            EmpPosition TempPosition = GetPositionByKey(Key);
            IEntityKey PositionKey = TempPosition.PrimaryKey;
            // Deleting leaves a gap in the Sort values, because no other position is renumbered.
            int result = PositionDal.EntitiesAccessor.DeleteEntity(PositionKey);
            return result > 0;
        }

        #endregion

        #endregion

        #region 异步验证函数
        /// <summary>
        ///根据字段值返回匹配职位的Key,如果没有此记录，返回-1
        /// </summary>
        public int AjaxValidate(string DBField,string Value)
        {
            // The query is built from a field name and a value. When several rows match, only the
            // first one's Key is returned, and -1 signals that no row matches.
            IList<EmpPosition> empPositionlist = PositionDal.EntitiesAccessor.Query(DBField, Value);
            if (empPositionlist.Count > 0)
            {
                return empPositionlist[0].Key; 
            }
            return -1;
        } 
        #endregion

        /// <summary>
        /// 职位移动函数，
        /// </summary>
        /// <param name="Target">目标</param>
        /// <param name="Sourse">源</param>
        public bool MoveNode(int Target, int Sourse)
        {
            // If either key loads as null, reading Sort throws; that exception and any save
            // failure both end in the catch and return false. A true result means no exception
            // occurred; the counts from UpdateEntity are not checked.
            try
            {
                EmpPosition TempPosition1 = GetPositionByKey(Target);
                EmpPosition TempPosition2 = GetPositionByKey(Sourse);

                int TempSort = 0;

                // The two Sort values are swapped through a temporary. For example, a target at 2
                // and a source at 5 become 5 and 2.
                TempSort = TempPosition1.Sort;
                TempPosition1.Sort = TempPosition2.Sort;
                TempPosition2.Sort = TempSort;

                PositionDal.EntitiesAccessor.UpdateEntity(TempPosition1);
                PositionDal.EntitiesAccessor.UpdateEntity(TempPosition2);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
   }
}
