/*
 * Keeps the planning data of a sub-project. It links four kinds of assessment object to the
 * sub-project's information systems: type 1 physical environment, 2 network topology, 3 server
 * device and 4 application system. It also records which linked objects are chosen under a check
 * tier, stores solution documents and generates work instructions. Links are rows of
 * Proj_InfoSystemRelation, and GetSelectObject only offers objects that already have such a link,
 * so linking has to come before selecting. AddWorkInstru grades a selected object from the
 * security levels of its linked systems and copies the matching library units and items beneath
 * the new instruction; the delete methods later remove instruction, units and items again. Each
 * new row takes the current maximum Key of its table plus one, and most list methods return
 * hand-built JSON strings holding a total and rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System.Data.Common;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.ORM.Engine.Common;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// 方案编制控制器
    /// </summary>
    public class SubProjectSolutionController
    {
        // 环境情况
        private EntityObjectAccessor<ProjSTPhysicalEnvironmentSituation> physicalEnvironmentDal;
        /// <summary>
        /// Accessor for object type 1, physical environment, displayed from Name. It is created on
        /// first read and then reused by this controller instance. Every other accessor property
        /// below follows the same lazy pattern for its own entity type, so none needs setting up
        /// before use.
        /// </summary>
        public EntityObjectAccessor<ProjSTPhysicalEnvironmentSituation> PhysicalEnvironmentDal
        {
            get
            {
                if (physicalEnvironmentDal == null)
                {
                    physicalEnvironmentDal = new EntityObjectAccessor<ProjSTPhysicalEnvironmentSituation>();
                }
                return physicalEnvironmentDal;
            }
        }
        /// <summary>
        /// Accessor for object type 2, network topology, whose display name and search field is
        /// NetName.
        /// </summary>
        private EntityObjectAccessor<ProjSTNetTopology> netTopologyDal;
        public EntityObjectAccessor<ProjSTNetTopology> NetTopologyDal
        {
            get
            {
                if (netTopologyDal == null)
                {
                    netTopologyDal = new EntityObjectAccessor<ProjSTNetTopology>();
                }
                return netTopologyDal;
            }
        }
        /// <summary>
        /// Accessor for object type 3, server device, displayed from ServerDevName; some lists
        /// append Type and SystemVersion to that name.
        /// </summary>
        private EntityObjectAccessor<ProjSTServerDevSituation> serverDevDal;
        public EntityObjectAccessor<ProjSTServerDevSituation> ServerDevDal
        {
            get
            {
                if (serverDevDal == null)
                {
                    serverDevDal = new EntityObjectAccessor<ProjSTServerDevSituation>();
                }
                return serverDevDal;
            }
        }
        /// <summary>
        /// Accessor for object type 4, application system, displayed and searched by SystemName.
        /// </summary>
        private EntityObjectAccessor<ProjSTApplicationSystemSituation> applicationSystemDal;
        public EntityObjectAccessor<ProjSTApplicationSystemSituation> ApplicationSystemDal
        {
            get
            {
                if (applicationSystemDal == null)
                {
                    applicationSystemDal = new EntityObjectAccessor<ProjSTApplicationSystemSituation>();
                }
                return applicationSystemDal;
            }
        }
        /// <summary>
        /// Accessor for Proj_InfoSystemRelation rows. Each row ties one object, identified by
        /// ObjectTypeKey plus ObjectKey, to one information system through RelateSystemKey within a
        /// sub-project.
        /// </summary>
        private EntityObjectAccessor<ProjInfoSystemRelation> infoSystemRelationDal;
        public EntityObjectAccessor<ProjInfoSystemRelation> InfoSystemRelationDal
        {
            get
            {
                if (infoSystemRelationDal == null)
                {
                    infoSystemRelationDal = new EntityObjectAccessor<ProjInfoSystemRelation>();
                }
                return infoSystemRelationDal;
            }
        }

        /// <summary>
        /// Accessor for Proj_SubProjectSelectObject rows. Each row records that one object was
        /// chosen under a TierKey for a sub-project, and AddWorkInstru later reads its
        /// ObjectTypeKey and ObjectKey.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectSelectObject> selectObjectDal;
        public EntityObjectAccessor<ProjSubProjectSelectObject> SelectObjectDal
        {
            get
            {
                if (selectObjectDal == null)
                {
                    selectObjectDal = new EntityObjectAccessor<ProjSubProjectSelectObject>();
                }
                return selectObjectDal;
            }
        }

        /// <summary>
        /// Accessor for the information-system rows of a sub-project. Their keys are the
        /// RelateSystemKey values stored in relation rows, and their SystemName values label the
        /// top nodes of GetSystemRelationTree.
        /// </summary>
        private EntityObjectAccessor<ProjSTInfoSystemSafeManageSituation> infoSystemDal;
        public EntityObjectAccessor<ProjSTInfoSystemSafeManageSituation> InfoSystemDal
        {
            get
            {
                if (infoSystemDal == null)
                {
                    infoSystemDal = new EntityObjectAccessor<ProjSTInfoSystemSafeManageSituation>();
                }
                return infoSystemDal;
            }
        }

        #region 体系关系构成
        /// <summary>
        /// 根据ObjecttypeKey和RelateSystemKEY 获取相关联对象
        /// </summary>
        /// <param name="ObjectTypeKey"></param>
        /// <returns></returns>
        public object GetRelateSystemRelationObject(int RelateSystemKey, int ObjectTypeKey)
        {
            // Returns the entity list for the requested type typed as object, so the caller
            // receives an IList of the entity class matching ObjectTypeKey; any value outside 1 to
            // 4 yields null. The subquery filters relation rows by system and type only, not by
            // sub-project. For example, ObjectTypeKey 3 with RelateSystemKey 7 returns the server
            // devices whose Key appears as ObjectKey in a relation row having RelateSystemKey 7
            // and ObjectTypeKey 3.
            if (ObjectTypeKey == 1)
            {
                // ObjectTypeKey is repeated inside the subquery because ObjectKey values come from
                // four separate tables and can coincide. Without it, a topology linked with
                // ObjectKey 5 would also pull in environment 5.
                return this.PhysicalEnvironmentDal.EntitiesAccessor.Query("([KEY] in (select [ObjectKey] from [Proj_InfoSystemRelation] where RelateSystemKey =@relateSystemKey and ObjectTypeKey =@objectTypeKey ))",
                    new DbParameter[] { 
                       this.PhysicalEnvironmentDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey),
                      this.PhysicalEnvironmentDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey)}
                  );
            }
            else if (ObjectTypeKey == 2)
            {
                return this.NetTopologyDal.EntitiesAccessor.Query("([KEY] in (select [ObjectKey] from [Proj_InfoSystemRelation] where RelateSystemKey =@relateSystemKey and ObjectTypeKey =@objectTypeKey ))",
                    new DbParameter[] { 
                       this.NetTopologyDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey),
                      this.NetTopologyDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey)}
                  );
            }
            else if (ObjectTypeKey == 3)
            {
                return this.ServerDevDal.EntitiesAccessor.Query("([KEY] in (select [ObjectKey] from [Proj_InfoSystemRelation] where RelateSystemKey =@relateSystemKey and ObjectTypeKey =@objectTypeKey ))",
                    new DbParameter[] { 
                       this.ServerDevDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey),
                      this.ServerDevDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey)}
                  );
            }
            else if (ObjectTypeKey == 4)
            {
                return this.ApplicationSystemDal.EntitiesAccessor.Query("([KEY] in (select [ObjectKey] from [Proj_InfoSystemRelation] where RelateSystemKey =@relateSystemKey and ObjectTypeKey =@objectTypeKey ))",
                    new DbParameter[] { 
                       this.ApplicationSystemDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey),
                      this.ApplicationSystemDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey)}
                  );
            }
            else
                return null;
        }

        /// <summary>
        /// 根据关系体系、项目Key、类型Key 获取相关对象
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="RelateSystemKey"></param>
        /// <param name="ObjectTypeKey"></param>
        /// <returns></returns>
        public string GetRelationObject(int SubProjectKey, int RelateSystemKey, int ObjectTypeKey, string name)
        {
            // Lists the objects of the sub-project that can still be linked to the given system:
            // the name contains the search text and the object is not already linked. The LIKE
            // wraps @name in % on both sides, so an empty search text matches every non-null name.
            // When ObjectTypeKey is outside 1 to 4 no branch runs and the result is an empty
            // string, not an empty JSON object.
            string jsonForm = string.Empty;
            if (ObjectTypeKey == 1)
            {
                // For type 1 the exclusion is scoped to this sub-project, this system and type 1.
                // An environment already linked to a different system is therefore still offered
                // here and can be linked again.
                IList<ProjSTPhysicalEnvironmentSituation> list = this.PhysicalEnvironmentDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and Name like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey and ObjectTypeKey = @objectTypeKey))",
                    new DbParameter[] { 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey), 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@objectTypeKey", ObjectTypeKey), 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@name", name) } );
                // Rows are joined by hand: a comma goes before every row but the first. Each row
                // carries the object Key as a bare number and its display name, passed through
                // ToJson, under ObjectName.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].Name));
                    sb.Append("}");
                }
                // total is the count of the unpaged list and so always equals the number of rows;
                // two matches give a total of 2 and two row objects.
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (ObjectTypeKey == 2)
            {
                // Network topology uses the same system-scoped exclusion as type 1 and matches the
                // search text against NetName.
                IList<ProjSTNetTopology> list = this.NetTopologyDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and NetName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey and ObjectTypeKey = @objectTypeKey))",
                    new DbParameter[] { 
                        this.NetTopologyDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@relateSystemKey", RelateSystemKey), 
                        this.NetTopologyDal.Database.CreateParameter("@objectTypeKey", ObjectTypeKey), 
                        this.NetTopologyDal.Database.CreateParameter("@name", name) } );
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].NetName));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (ObjectTypeKey == 3)
            {
                // For server devices the exclusion subquery has no RelateSystemKey condition, so a
                // device linked to any system of this sub-project is not offered again for another
                // system. Types 1 and 2 only exclude objects linked to the same system.
                IList<ProjSTServerDevSituation> list = this.ServerDevDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and ServerDevName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey))",
                    new DbParameter[] { 
                        this.ServerDevDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.ServerDevDal.Database.CreateParameter("@objectTypeKey", ObjectTypeKey), 
                        this.ServerDevDal.Database.CreateParameter("@name", name) } );
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    // The display name appends Type in parentheses whether or not it has a value.
                    // A device named A with Type B shows as "A(B)", and a blank Type shows as
                    // "A()".
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].ServerDevName+"("+list[i].Type+")") );
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (ObjectTypeKey == 4)
            {
                // Application systems are excluded on the same sub-project-wide basis as server
                // devices and are searched by SystemName.
                IList<ProjSTApplicationSystemSituation> list = this.ApplicationSystemDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and SystemName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey))",
                    new DbParameter[] { 
                        this.ApplicationSystemDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.ApplicationSystemDal.Database.CreateParameter("@objectTypeKey", ObjectTypeKey), 
                        this.ApplicationSystemDal.Database.CreateParameter("@name", name) } );
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].SystemName));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            return jsonForm;
        }

        /// <summary>
        /// 根据关系体系、项目Key、对象类型Key获取检查项
        /// </summary>
        /// <param name="SubProjectKey">项目Key</param>
        /// <param name="TierKey">对象类型所在的检查类型</param>
        /// <returns></returns>
        public string GetSelectObject(int SubProjectKey, int TierKey, string name)
        {
            // Lists objects a user can select under a tier. The tier's root key picks the object
            // type: root 3 gives type 1, 4 gives 2, 5 gives 3 and 6 gives 4. A row is included
            // when its name contains the search text, it is linked to at least one information
            // system of the sub-project, and it is not yet in the selection table for that type.
            // The selection check ignores TierKey, so an object chosen under one tier is hidden
            // under every tier of the same root. Any other root key leaves the result an empty
            // string.
            string jsonForm = string.Empty;
            // Only the Key of the returned root tier decides the branch, so every TierKey sharing
            // that root gets the same list.
            LibsTier tier = LibsControllerContext.Current.NormController.GetRootTierByKey(TierKey);
            if (tier.Key == 3)
            {
                // The type numbers are written into the SQL rather than passed as parameters. They
                // must stay in step with AddSelectObject, which stores the same type for the same
                // root key; otherwise saved selections would not be excluded here.
                IList<ProjSTPhysicalEnvironmentSituation> list = this.PhysicalEnvironmentDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and Name like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_SubProjectSelectObject where SubProjectKey = @subProjectKey and ObjectTypeKey = 1) and [Key] in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = 1))",
                    new DbParameter[] { 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.PhysicalEnvironmentDal.Database.CreateParameter("@name", name) });
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].Name));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (tier.Key == 4)
            {
                // Network topology: root key 4, object type 2, searched by NetName.
                IList<ProjSTNetTopology> list = this.NetTopologyDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and NetName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_SubProjectSelectObject where SubProjectKey = @subProjectKey and ObjectTypeKey = 2) and [Key] in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = 2))",
                    new DbParameter[] { 
                        this.NetTopologyDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.NetTopologyDal.Database.CreateParameter("@name", name) });
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].NetName));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (tier.Key == 5)
            {
                // Server devices: root key 5, object type 3. The search text is matched against
                // ServerDevName only, although the displayed name also carries model and version.
                IList<ProjSTServerDevSituation> list = this.ServerDevDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and ServerDevName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_SubProjectSelectObject where SubProjectKey = @subProjectKey and ObjectTypeKey = 3) and [Key] in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = 3))",
                    new DbParameter[] { 
                        this.ServerDevDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.ServerDevDal.Database.CreateParameter("@name", name) });
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    // Unlike GetRelationObject, model and version are each appended only when not
                    // blank, with their Chinese labels. Name A with Type B and a blank
                    // SystemVersion gives "A(型号：B)".
                    string ObjectName = list[i].ServerDevName;
                    if (!string.IsNullOrWhiteSpace(list[i].Type))
                    {
                        ObjectName = ObjectName + "(型号：" + list[i].Type + ")";
                    }
                    if (!string.IsNullOrWhiteSpace(list[i].SystemVersion))
                    {
                        ObjectName = ObjectName + "(版本：" + list[i].SystemVersion + ")";
                    }
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(ObjectName));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            else if (tier.Key == 6)
            {
                // Application systems: root key 6, object type 4, searched by SystemName.
                IList<ProjSTApplicationSystemSituation> list = this.ApplicationSystemDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and SystemName like N'%'+@name+N'%' and [Key] not in (select ObjectKey from Proj_SubProjectSelectObject where SubProjectKey = @subProjectKey and ObjectTypeKey = 4) and [Key] in (select ObjectKey from Proj_InfoSystemRelation where SubProjectKey = @subProjectKey and ObjectTypeKey = 4))",
                    new DbParameter[] { 
                        this.ApplicationSystemDal.Database.CreateParameter("@subProjectKey", SubProjectKey), 
                        this.ApplicationSystemDal.Database.CreateParameter("@name", name) });
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(",");
                    sb.Append("{");
                    sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), list[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(list[i].SystemName));
                    sb.Append("}");
                }
                jsonForm = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(list.Count), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            }
            return jsonForm;
        }

        /// <summary>
        /// 添加关系体系相关对象
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="RelateSystemKey"></param>
        /// <param name="ObjectTypeKey"></param>
        /// <param name="ObjectKey"></param>
        /// <returns></returns>
        public bool AddSystemRelation(int SubProjectKey, int RelateSystemKey, int ObjectTypeKey, int ObjectKey)
        {
            // The new Key is the table's current maximum plus one, read just before the insert, so
            // a maximum of 41 gives 42. Nothing here checks for an existing link of the same
            // object to the same system. The only guard against a duplicate link is that
            // GetRelationObject does not list objects already linked. Returns true when AddEntity
            // reports at least one affected row.
            ProjInfoSystemRelation relation = this.InfoSystemRelationDal.EntitiesAccessor.CreateEntity();
            relation.Key = Convert.ToInt32(this.InfoSystemRelationDal.GetMaxValue("Key")) + 1;
            relation.SubProjectKey = SubProjectKey;
            relation.RelateSystemKey = RelateSystemKey;
            relation.ObjectTypeKey = ObjectTypeKey;
            relation.ObjectKey = ObjectKey;
            int result = this.InfoSystemRelationDal.EntitiesAccessor.AddEntity(relation);
            return result > 0;
        }

        /// <summary>
        /// 添加选择对象
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="ObjectKey"></param>
        /// <returns></returns>
        public bool AddSelectObject(int SubProjectKey, int TierKey, int ObjectKey)
        {
            ProjSubProjectSelectObject selection = this.SelectObjectDal.EntitiesAccessor.CreateEntity();
            selection.Key = Convert.ToInt32(this.SelectObjectDal.GetMaxValue("Key")) + 1;
            selection.SubProjectKey = SubProjectKey;
            selection.TierKey = TierKey;
            // The object type comes from the root tier of TierKey using the same mapping as
            // GetSelectObject. That lets GetObjectName name the selection and AddWorkInstru grade
            // it later. For a root key outside 3 to 6 no branch assigns ObjectTypeKey.
            LibsTier tier = LibsControllerContext.Current.NormController.GetRootTierByKey(TierKey);
            if(tier.Key==3) //环境情况
            {
                selection.ObjectTypeKey = 1;
            }else if(tier.Key == 4) //网络拓扑
            {
                selection.ObjectTypeKey = 2;
            }
            else if (tier.Key == 5) //服务器设备
            {
                selection.ObjectTypeKey = 3;
            }
            else if (tier.Key == 6) //应用系统
            {
                selection.ObjectTypeKey = 4;
            }
            selection.ObjectKey = ObjectKey;
            int result = this.SelectObjectDal.EntitiesAccessor.AddEntity(selection);
            return result > 0;
        }


        /// <summary>
        /// 加载体系对象
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectKey">项目Key</param>
        /// <param name="RelateSystemKey">关系体系Key</param>
        /// <param name="ObjectTypeKey">类型Key</param>
        /// <returns></returns>
        public string LoadSystemRelationData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int RelateSystemKey, int ObjectTypeKey)
        {
            // Pages the relation rows of one sub-project, system and object type, with orderby
            // passed through to the accessor. Each row's Key is the relation's own Key, which is
            // what DeleteSystemRelation expects, not the object's Key.
            var pagingData = this.InfoSystemRelationDal.EntitiesAccessor.QueryPaging("(SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey and ObjectTypeKey = @objectTypeKey)",
                 pageSize, pageIndex, orderby, new DbParameter[] { this.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjectKey),this.InfoSystemRelationDal.Database.CreateParameter("@relateSystemKey",RelateSystemKey),this.InfoSystemRelationDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey) });
            ProjInfoSystemRelation[] relations = pagingData.Entities;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < relations.Length; i++)
            {
                if (i > 0)
                    sb.Append(",");
                // GetObjectName runs one query per row, so a page of 20 relations costs 20 lookups
                // after the paging query.
                string ObjectName = GetObjectName(relations[i]);
                sb.Append("{");
                sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), relations[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(ObjectName));
                sb.Append("}");
            }
            // total comes from pagingData.RowCount rather than from the number of entities on this
            // page.
            string jsonform = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(pagingData.RowCount), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            return jsonform;
        }

        /// <summary>
        /// 获取对象名称
        /// </summary>
        /// <param name="relation"></param>
        /// <returns></returns>
        public string GetObjectName(ProjInfoSystemRelation relation) {
            // Looks up the object in the table chosen by ObjectTypeKey and returns its plain name;
            // server devices get no Type suffix here. An unknown type, or an ObjectKey with no
            // matching row, returns an empty string, so a link to a removed object still shows as
            // a row with a blank name.
            int ObjectKey = relation.ObjectKey;
            int ObjecttypeKey = relation.ObjectTypeKey;
            string objectName = string.Empty;
            if (ObjecttypeKey == 1) //环境情况
            {
                IList<ProjSTPhysicalEnvironmentSituation> list = this.PhysicalEnvironmentDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].Name;
                }
            }else if (ObjecttypeKey == 2) //网络拓扑
            {
                IList<ProjSTNetTopology> list = this.NetTopologyDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].NetName;
                }
            } else if (ObjecttypeKey == 3) //服务器设备
            {
                IList<ProjSTServerDevSituation> list = this.ServerDevDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].ServerDevName;
                }
            }
            else if (ObjecttypeKey == 4) //应用系统
            {
                IList<ProjSTApplicationSystemSituation> list = this.ApplicationSystemDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].SystemName;
                }
            }
            return "";
        }


        /// <summary>
        /// 加载选择对象
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectKey">项目Key</param>
        /// <param name="TierKey"></param>
        /// <returns></returns>
        public string LoadSelectObjectData(int pageIndex, int pageSize, string orderby, int SubProjectKey,int TierKey)
        {
            // Same shape as LoadSystemRelationData, but filtered by sub-project and the exact
            // TierKey. Selections made under a sibling tier with the same root therefore do not
            // appear here, even though GetSelectObject hides them. Each row Key is the selection's
            // own Key, as DeleteSelectObject expects.
            var pagingData = this.SelectObjectDal.EntitiesAccessor.QueryPaging("(SubProjectKey = @subProjectKey and TierKey = @tierKey)",
                 pageSize, pageIndex, orderby, new DbParameter[] { this.SelectObjectDal.Database.CreateParameter("@subProjectKey", SubProjectKey), this.SelectObjectDal.Database.CreateParameter("@tierKey",TierKey)  });
            ProjSubProjectSelectObject[] relations = pagingData.Entities;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < relations.Length; i++)
            {
                if (i > 0)
                    sb.Append(",");
                string ObjectName = GetObjectName(relations[i]);
                sb.Append("{");
                sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("Key"), relations[i].Key, JsonFormatExtensions.ToJson("ObjectName"), JsonFormatExtensions.ToJson(ObjectName));
                sb.Append("}");
            }
            string jsonform = "{ " + string.Format("{0}: {1}, {2}: [{3}]", JsonFormatExtensions.ToJson("total"), JsonFormatExtensions.ToJson(pagingData.RowCount), JsonFormatExtensions.ToJson("rows"), sb.ToString()) + " }";
            return jsonform;
        }

        /// <summary>
        /// 获取对象名称
        /// </summary>
        /// <param name="relation"></param>
        /// <returns></returns>
        public string GetObjectName(ProjSubProjectSelectObject relation)
        {
            // Same lookup as the relation overload, reading the type and key from a selection row
            // instead.
            int ObjectKey = relation.ObjectKey;
            int ObjecttypeKey = relation.ObjectTypeKey;
            string objectName = string.Empty;
            if (ObjecttypeKey == 1) //环境情况
            {
                IList<ProjSTPhysicalEnvironmentSituation> list = this.PhysicalEnvironmentDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].Name;
                }
            }
            else if (ObjecttypeKey == 2) //网络拓扑
            {
                IList<ProjSTNetTopology> list = this.NetTopologyDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].NetName;
                }
            }
            else if (ObjecttypeKey == 3) //服务器设备
            {
                IList<ProjSTServerDevSituation> list = this.ServerDevDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].ServerDevName;
                }
            }
            else if (ObjecttypeKey == 4) //应用系统
            {
                IList<ProjSTApplicationSystemSituation> list = this.ApplicationSystemDal.EntitiesAccessor.Query("Key", ObjectKey);
                if (list.Count > 0)
                {
                    return list[0].SystemName;
                }
            }
            return "";
        }


        /// <summary>
        /// 删除体系关系对象
        /// </summary>
        /// <param name="RelationKey"></param>
        /// <returns></returns>
        public bool DeleteSystemRelation(int RelationKey)
        {
            // Obtains the row whose Key field matches and deletes it by its primary key; returns
            // true only when the delete reports an affected row. Only the link is removed: the
            // object itself and any selections of it stay.
            ProjInfoSystemRelation entity = InfoSystemRelationDal.CreateEntity("Key", RelationKey);
            var key = entity.PrimaryKey;
            int r = InfoSystemRelationDal.EntitiesAccessor.DeleteEntity(key);
            return r > 0;
        }


        /// <summary>
        /// 删除选择对象
        /// </summary>
        /// <param name="SelectObjectKey"></param>
        /// <returns></returns>
        public bool DeleteSelectObject(int SelectObjectKey)
        {
            // Removes only the selection row. Work instructions generated from it keep their own
            // ObjectTypeKey, ObjectKey and ObjectName values.
            ProjSubProjectSelectObject entity = SelectObjectDal.CreateEntity("Key", SelectObjectKey);
            var key = entity.PrimaryKey;
            int r = SelectObjectDal.EntitiesAccessor.DeleteEntity(key);
            return r > 0;
        }

        #endregion


        private EntityObjectAccessor<ProjSubProjectSolution> solutionDal;
        public EntityObjectAccessor<ProjSubProjectSolution> SolutionDal
        {
            get
            {
                if (solutionDal == null)
                {
                    solutionDal = new EntityObjectAccessor<ProjSubProjectSolution>();
                }
                return solutionDal;
            }
        }

        /// <summary>
        /// 获取项目方案
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        public ProjSubProjectSolution GetSubProjectSolution(int SubProjectKey)
        {
            // Returns the first solution found for the sub-project, or null when it has none. When
            // several exist, which one comes first depends on the accessor's query order.
            IList<ProjSubProjectSolution> solutionList = this.SolutionDal.EntitiesAccessor.Query("SubProjectKey",SubProjectKey);
            if (solutionList.Count > 0)
            {
                return solutionList[0];
            }
            return null;
        }

        /// <summary>
        /// 通过Key获取
        /// </summary>
        /// <param name="SolutionKey"></param>
        /// <returns></returns>
        public ProjSubProjectSolution GetSubProjectSolutionByKey(int SolutionKey)
        {
            // Obtains the solution whose Key field equals SolutionKey through the accessor's
            // CreateEntity lookup.
            return this.SolutionDal.CreateEntity("Key",SolutionKey);
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        /// <param name="SolutionKey"></param>
        /// <returns></returns>
        public bool DeleteSolution(int SolutionKey) {
            // Deletes only the solution row. The document file referenced by DocumentFileKey is
            // not touched here, unlike in DeleteWorkInstr.
            ProjSubProjectSolution entity = SolutionDal.CreateEntity("Key", SolutionKey);
            var key = entity.PrimaryKey;
            int r = SolutionDal.EntitiesAccessor.DeleteEntity(key);
            return r > 0;
        }

        /// <summary>
        /// 获取选择对象树
        /// </summary>
        /// <returns></returns>
        public IList<LibsTier> GetSelectTierTreeData()
        {
            // Returns every library tier whose Flag equals 1, as entities rather than as a JSON
            // string.
            IList<LibsTier> SelectTierData = LibsControllerContext.Current.NormController.LibsTierDal.EntitiesAccessor.Query("Flag", 1); 
            return SelectTierData;
        }

        /// <summary>
        /// 添加方案
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="DocumentCode"></param>
        /// <returns></returns>
        public bool AddSolution(int SubProjectKey, String Name,string DocumentCode,int FileKey)
        {
            // Key is the table maximum plus one, as in the other add methods. CreateDate and
            // ModifyDate are both set to the current time, so a new solution shows as created and
            // modified together. ModifyUser is not assigned until UpdateSolution runs.
            ProjSubProjectSolution solution = this.SolutionDal.EntitiesAccessor.CreateEntity();
            solution.Key = Convert.ToInt32(this.SolutionDal.GetMaxValue("Key")) + 1;
            solution.SubProjectKey = SubProjectKey;
            solution.DocumentCode = DocumentCode;
            solution.DocumentFileKey = FileKey;
            solution.Name = Name;
            // CurrentUserKey is passed through Convert.ToInt32, so it must hold a value
            // convertible to an integer or the add throws before any row is written.
            solution.CreateUser =  Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            solution.CreateDate = DateTime.Now;
            solution.ModifyDate = DateTime.Now;
            solution.Remark = "";
            int result = this.SolutionDal.EntitiesAccessor.AddEntity(solution);
            return result > 0;
        }

        /// <summary>
        /// 编辑设置文件号
        /// </summary>
        /// <param name="SolutionKey"></param>
        /// <param name="DocumentCode"></param>
        /// <returns></returns>
        public bool UpdateSolution(int SolutionKey, string DocumentCode)
        {
            // Only DocumentCode and the modification stamp change; Name, DocumentFileKey and the
            // creator stay as they were. An unknown key leaves result at 0, so the method returns
            // false without writing.
            IList<ProjSubProjectSolution> solutions = this.SolutionDal.EntitiesAccessor.Query("Key", SolutionKey);
            int result = 0;
            if (solutions.Count > 0)
            {
                ProjSubProjectSolution solution = solutions[0];
                solution.DocumentCode = DocumentCode;
                solution.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                solution.ModifyDate = DateTime.Now;
                solution.Remark = "";
                result = this.SolutionDal.EntitiesAccessor.UpdateEntity(solution);
            }
            return result > 0;
        }

        /// <summary>
        /// 获取对象类型树
        /// </summary>
        /// <returns></returns>
        public string GetObjectTypeNode(int SystemKey)
        {
            // Children are the same for every system: one node per detail entry of data dictionary
            // 60, with the entry's Value as id and its Name as text. The result is a comma-joined
            // list with no surrounding brackets; GetSystemRelationTree supplies them.
            IList<SysDataDictDetail> list = PlatformControllerContext.Current.DataDictionaryController.GetDataDictDetailByMainKey(60);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                    sb.Append(",");
                sb.Append("{");
                sb.AppendFormat("{0}:{1},{2}:{3}", JsonFormatExtensions.ToJson("id"), JsonFormatExtensions.ToJson(list[i].Value), JsonFormatExtensions.ToJson("text"), JsonFormatExtensions.ToJson(list[i].Name) );

                sb.Append("}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 体系关系类型构成树
        /// </summary>
        /// <param name="SubProjectKey">项目Key</param>
        /// <returns></returns>
        public string GetSystemRelationTree(int SubProjectKey)
        {
            // Builds a JSON array with one node per information system of the sub-project. Each
            // node's id is the system Key, its text is SystemName and its children are the
            // object-type nodes.
            IList<ProjSTInfoSystemSafeManageSituation> systemList = InfoSystemDal.EntitiesAccessor.Query("SubProjectKey",SubProjectKey);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < systemList.Count; i++)
            {
                if (i > 0)
                    sb.Append(",");
                sb.Append("{");
                // The children value goes between the square brackets written in this format
                // string, because GetObjectTypeNode returns only the joined entries.
                sb.AppendFormat("{0}:{1},{2}:{3},{4}:[{5}]",
                    JsonFormatExtensions.ToJson("id"), JsonFormatExtensions.ToJson(systemList[i].Key), 
                    JsonFormatExtensions.ToJson("text"), JsonFormatExtensions.ToJson(systemList[i].SystemName),
                    JsonFormatExtensions.ToJson("children"), GetObjectTypeNode(systemList[i].Key));
                sb.Append("}");
            }
            // With no systems the array is "[]" rather than an empty string.
            string jsonform = "["+ sb.ToString() +"]";
            return jsonform;
        }

        /// <summary>
        /// 获取方案 数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectSolution> GetSolutionPagingData(int pageIndex, int pageSize, string orderby, int SubProjectKey)
        {
            // Returns the paging result itself for the caller to serialise. Only solutions of this
            // sub-project are included, and orderby is handed to the accessor unchanged.
            EntityPagingData<ProjSubProjectSolution>  pagingData = this.SolutionDal.EntitiesAccessor.QueryPaging("SubProjectKey = @subProjectKey",
                 pageSize, pageIndex, orderby, new DbParameter[] { this.SolutionDal.Database.CreateParameter("@subProjectKey", SubProjectKey)});
            return pagingData;
        }

        private EntityObjectAccessor<ProjSubProjectWorkInstruction>  projSubProjectWorkInstructionDal;
        public EntityObjectAccessor<ProjSubProjectWorkInstruction>  ProjSubProjectWorkInstructionDal
        {
            get
            {
                if (projSubProjectWorkInstructionDal == null)
                {
                    projSubProjectWorkInstructionDal = new EntityObjectAccessor<ProjSubProjectWorkInstruction>();
                }
                return projSubProjectWorkInstructionDal;
            }
        }

        /// <summary>
        /// 获取作业指导书数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderby"></param>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        public EntityPagingData<ProjSubProjectWorkInstruction> GetWorkInstruPagingData(int pageIndex, int pageSize, string orderby, int SubProjectKey)
        {
            // Same paging pattern as GetSolutionPagingData, applied to the work instructions of
            // the sub-project.
            EntityPagingData<ProjSubProjectWorkInstruction> pagingData = ProjSubProjectWorkInstructionDal.EntitiesAccessor.QueryPaging("(SubProjectKey = @subProjectKey)",
                 pageSize, pageIndex, orderby, new DbParameter[] { this.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@subProjectKey", SubProjectKey) });
            return pagingData;
        }

        /// <summary>
        /// 根据项目Key、对象类型Key 获取选择对象
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="ObjectTypeKey"></param>
        /// <returns></returns>
        public IList<ProjSubProjectSelectObject> GetSelectObjectByObjectType(int SubProjectKey,int ObjectTypeKey)
        {
            // Returns every selection of one object type in the sub-project across all tiers,
            // since TierKey is not part of the filter.
            IList<ProjSubProjectSelectObject> objectList = this.SelectObjectDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey",
                new DbParameter[]{
                this.SelectObjectDal.Database.CreateParameter("@subProjectKey",SubProjectKey),
                this.SelectObjectDal.Database.CreateParameter("@objectTypeKey",ObjectTypeKey)
                });
            return objectList;
        }

        /// <summary>
        /// 添加作业指导书
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="TradeKey"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public ProjSubProjectWorkInstruction AddWorkInstru(int SubProjectKey, int TierKey, int TradeKey, ProjSubProjectSelectObject obj)
        {
            // Creates one work instruction for a selected object. The instruction Key is reserved
            // first as the table maximum plus one, because AddSubProjectUnit stamps that Key on
            // the copied units before the instruction row is inserted at the end. The grades come
            // from every information system the object is linked to.
            LibsTier tier = LibsControllerContext.Current.NormController.GetRootTierByKey(TierKey);
            ProjSubProjectWorkInstruction workInstru = this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.CreateEntity();
            int Key = Convert.ToInt32(this.ProjSubProjectWorkInstructionDal.GetMaxValue("Key")) + 1;

            int sGradeMax = 0;
            int aGradeMax = 0;
            int gGrade = 0;
            // Relation rows are matched on obj's own SubProjectKey, type and key, not on the
            // SubProjectKey argument. The two should therefore name the same sub-project.
            IList<ProjInfoSystemRelation> relations = this.InfoSystemRelationDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey and ObjectKey = @objectKey",
                new DbParameter[]{
                    this.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", obj.SubProjectKey),
                    this.InfoSystemRelationDal.Database.CreateParameter("@objectTypeKey",obj.ObjectTypeKey),
                    this.InfoSystemRelationDal.Database.CreateParameter("@objectKey",obj.ObjectKey)
                });
            // sGradeMax is the highest business level and aGradeMax the highest system level over
            // the linked systems. RelationSystemKey follows whichever system last raised either
            // maximum. Take system 7 with levels (二, 三) and then system 9 with (3, 1): the
            // maximums end as 3 and 3, and RelationSystemKey is 9. With no links both stay 0 and
            // RelationSystemKey is not set.
            foreach (ProjInfoSystemRelation r in relations)
            {
                ProjSTInfoSystemSafeManageSituation system =ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTInfoSystemSafeManageSituation>(r.RelateSystemKey);
                int bLevel = ConvertStringToInt(system.BusiSafeLevel);
                if (bLevel > sGradeMax)
                {
                    sGradeMax = bLevel;
                    workInstru.RelationSystemKey = r.RelateSystemKey;  //确定关联体系Key
                }
                int sLevel = ConvertStringToInt(system.SystemSafeLevel);
                if (sLevel > aGradeMax)
                {
                    aGradeMax = sLevel;
                    workInstru.RelationSystemKey = r.RelateSystemKey;  //确定关联体系Key
                }
            }
            // gGrade is the larger of the two maximums, so 2 and 3 give 3. All three grades go to
            // AddSubProjectUnit to choose library units.
            gGrade = sGradeMax > aGradeMax ? sGradeMax : aGradeMax;
            AddSubProjectUnit(Key, TradeKey, TierKey, sGradeMax, aGradeMax, gGrade);
            workInstru.Key = Key;
            workInstru.SubProjectKey = SubProjectKey;
            // Name is the root tier's name followed by the suffix for work instruction, so
            // instructions under different child tiers of one root share a name.
            workInstru.Name = tier.Name + "作业指导书";
            int ObjectTypeKey = obj.ObjectTypeKey; //对象类型Key
            string objectName = string.Empty;
            // The object name is read from the object's own table by ObjectKey. Server devices
            // always get Type in parentheses, as in GetRelationObject and unlike GetSelectObject.
            if (ObjectTypeKey == 1) //环境情况
            {
                ProjSTPhysicalEnvironmentSituation physicalEnvironment = this.PhysicalEnvironmentDal.CreateEntity("Key",obj.ObjectKey);
                objectName = physicalEnvironment.Name;
            } else if (ObjectTypeKey == 2) //网络拓扑
            {
                ProjSTNetTopology netTopology = this.NetTopologyDal.CreateEntity("Key",obj.ObjectKey);
                objectName = netTopology.NetName;
            }
            else if (ObjectTypeKey == 3) //服务器设备
            {
                ProjSTServerDevSituation serverDev = this.ServerDevDal.CreateEntity("Key", obj.ObjectKey);
                objectName = serverDev.ServerDevName+"("+serverDev.Type+")";
            }
            else if (ObjectTypeKey == 4) //应用系统
            {
                ProjSTApplicationSystemSituation applicationSystem = this.ApplicationSystemDal.CreateEntity("Key", obj.ObjectKey);
                objectName = applicationSystem.SystemName;
            }
            workInstru.ObjectTypeKey = obj.ObjectTypeKey;
            workInstru.ObjectKey = obj.ObjectKey;
            workInstru.ObjectName = objectName;
            workInstru.TierKey = TierKey;
            workInstru.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            workInstru.CreateDate = DateTime.Now;
            workInstru.ModifyDate = DateTime.Now;
            workInstru.Remark = "";
            // The row is inserted through the work-instruction controller's accessor from
            // ProjectControllerContext, not this class's ProjSubProjectWorkInstructionDal. The
            // insert count is not checked, so the entity is returned whether or not a row was
            // written.
            int result = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.AddEntity(workInstru);
            return workInstru;
        }

        /// <summary>
        /// 添加作业指导书
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="TradeKey"></param>
        /// <param name="gGrade"></param>
        /// <returns></returns>
        public ProjSubProjectWorkInstruction AddWorkInstru(int SubProjectKey, int TierKey, int TradeKey,int gGrade)
        {
            // Variant for a tier with no object: business and system grades are passed as 0, and
            // only the given gGrade selects library units. ObjectTypeKey, ObjectKey and
            // RelationSystemKey are not assigned, and ObjectName is empty.
            LibsTier tier = LibsControllerContext.Current.NormController.GetRootTierByKey(TierKey);
            ProjSubProjectWorkInstruction workInstru = this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.CreateEntity();
            // The Key is reserved before AddSubProjectUnit for the same reason as in the object
            // overload: units must carry it before the instruction row exists.
            int Key = Convert.ToInt32(this.ProjSubProjectWorkInstructionDal.GetMaxValue("Key")) + 1;
            AddSubProjectUnit(Key, TradeKey, TierKey, 0, 0, gGrade);
            workInstru.Key = Key;
            workInstru.SubProjectKey = SubProjectKey;
            workInstru.Name = tier.Name + "作业指导书";
            workInstru.TierKey = TierKey;
            workInstru.ObjectName = "";
            workInstru.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            workInstru.CreateDate = DateTime.Now;
            workInstru.ModifyDate = DateTime.Now;
            workInstru.Remark = "";
            int result = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.AddEntity(workInstru);
            return workInstru;
        }


        /// <summary>
        /// 将string转化为int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int ConvertStringToInt(string str)
        {
            // Maps a level written either as a Chinese numeral one to five or as the digit to 1 to
            // 5. Anything else gives 0: null, blank text, "6", or " 3" with a space. Callers only
            // keep values greater than their running maximum, so an unreadable level never raises
            // a grade.
            int value = 0;
            switch (str)
            {
                case "一":
                case "1":
                    value = 1;
                    break;
                case "二":
                case "2":
                    value = 2;
                    break;
                case "三":
                case "3":
                    value = 3;
                    break;
                case "四":
                case "4":
                    value = 4;
                    break;
                case "五":
                case "5":
                    value = 5;
                    break;
                default:
                    value = 0;
                    break;
            }
            return value;
        }


        /// <summary>
        /// Accessor for the check units copied into work instructions; each unit row points to its
        /// instruction through InstrKey.
        /// </summary>
        private EntityObjectAccessor<ProjWorkInstrUnit> projWorkInstrDal;
        public EntityObjectAccessor<ProjWorkInstrUnit> ProjWorkInstrUnitDal{
            get
            {
                if (projWorkInstrDal == null)
                {
                    projWorkInstrDal = new EntityObjectAccessor<ProjWorkInstrUnit>();
                }
                return projWorkInstrDal;
            }
        }

        /// <summary>
        /// 添加项目Unit
        /// </summary>
        /// <param name="WorkInstrKey"></param>
        /// <param name="TradeKey"></param>
        /// <param name="TierKey"></param>
        /// <param name="sGrade"></param>
        /// <param name="aGrade"></param>
        /// <param name="gGrade"></param>
        /// <returns></returns>
        public bool AddSubProjectUnit(int WorkInstrKey, int TradeKey, int TierKey, int sGrade, int aGrade, int gGrade)
        {
            // Copies each library unit that NormController selects for the trade, tier and three
            // grades into a unit row under the instruction. Returns true on every path that
            // completes; insert counts are not checked.
            IList<LibsUnit> libsUnits = LibsControllerContext.Current.NormController.GetUnitByTradeKeyAndTierKey(TradeKey, TierKey, sGrade, aGrade, gGrade);
            foreach (LibsUnit u in libsUnits)
            {
                ProjWorkInstrUnit workUnit = this.ProjWorkInstrUnitDal.EntitiesAccessor.CreateEntity();
                int Key = Convert.ToInt32(this.ProjWorkInstrUnitDal.GetMaxValue("Key")) + 1;
                // The unit Key is read before the unit's items are copied under it, and the unit
                // row is inserted last in the pass. The next pass's maximum therefore already
                // includes this unit: a unit maximum of 10 and two library units give keys 11 and
                // 12.
                AddSubProjectItem(Key, u.Key);   //添加作业指导书检查Item
                workUnit.Key = Key;
                workUnit.InstrKey = WorkInstrKey;
                workUnit.Name = u.Name;
                workUnit.Category = u.Category;
                workUnit.Grade = u.Grade;
                workUnit.Description = u.Description;
                workUnit.Mode = u.Mode;
                workUnit.Target = u.Target;
                // The new row stores its own Name, Category, Grade, Description, Mode, Target and
                // Sort taken from the library unit and holds no key back to that unit.
                workUnit.Sort = u.Sort;
                workUnit.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                workUnit.CreateDate = DateTime.Now;
                workUnit.ModifyDate = DateTime.Now;
                workUnit.Remark = "";
                int result = this.ProjWorkInstrUnitDal.EntitiesAccessor.AddEntity(workUnit);
            }
            return true;
        }

        /// <summary>
        /// Accessor for check items copied into work instructions; each item row points to its unit
        /// through UnitKey.
        /// </summary>
        private EntityObjectAccessor<ProjWorkInstrItem> projWorkInstrItemDal;
        public EntityObjectAccessor<ProjWorkInstrItem> ProjWorkInstrItemDal
        {
            get
            {
                if (projWorkInstrItemDal == null)
                {
                    projWorkInstrItemDal = new EntityObjectAccessor<ProjWorkInstrItem>();
                }
                return projWorkInstrItemDal;
            }
        }

        /// <summary>
        /// 添加项目Item
        /// </summary>
        /// <param name="SubProjectUnitKey"></param>
        /// <param name="UnitKey"></param>
        /// <returns></returns>
        public bool AddSubProjectItem(int SubProjectUnitKey, int UnitKey)
        {
            // Copies every library item of library unit UnitKey under work-instruction unit
            // SubProjectUnitKey. The item Key is re-read as the maximum plus one on each pass, so
            // one call gives consecutive keys, such as 101, 102 and 103 after a maximum of 100.
            // Returns true whenever it completes.
            IList<LibsItem> items = LibsControllerContext.Current.NormController.GetItemByUnitKey(UnitKey);
            foreach (LibsItem i in items)
            {
                ProjWorkInstrItem item = this.ProjWorkInstrItemDal.EntitiesAccessor.CreateEntity();
                item.Key = Convert.ToInt32(this.ProjWorkInstrItemDal.GetMaxValue("Key")) + 1;
                item.UnitKey = SubProjectUnitKey;
                item.Name = i.Name;
                item.Process = i.Process;
                item.Result = i.Result;
                item.Sort = i.Sort;
                item.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                item.CreateDate = DateTime.Now;
                item.ModifyDate = DateTime.Now;
                item.Remark = "";
                int result = this.ProjWorkInstrItemDal.EntitiesAccessor.AddEntity(item);
            }
            return true;
        }


        /// <summary>
        /// 获取作业指导书
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public ProjSubProjectWorkInstruction GetWorkInstructionByKey(int Key)
        {
           // Obtains the instruction whose Key field matches; DeleteWorkInstr reads the attached
           // file keys from this entity.
           return this.ProjSubProjectWorkInstructionDal.CreateEntity("Key",Key);
        }

        /// <summary>
        /// 获取作业指导书ByProjKey
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <returns></returns>
        public IList<ProjSubProjectWorkInstruction> GetWorkInstructionBySubProjectKey(int SubProjectKey)
        {
            // Returns every instruction of the sub-project, whatever its tier or system.
            return this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query("SubProjectKey", SubProjectKey);
        }


        /// <summary>
        /// 通过SystemKey获取作业指导书
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="SystemKey"></param>
        /// <returns></returns>
        public IList<ProjSubProjectWorkInstruction> GetWorkInstructionBySubProjectKeyAndSystemKey(int SubProjectKey, int SystemKey)
        {
            // Filters on RelationSystemKey, the system AddWorkInstru recorded as the last one to
            // raise a grade maximum.
            return this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and RelationSystemKey = @relationSystemKey) ",
                new DbParameter[]{
                    this.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
                    this.InfoSystemRelationDal.Database.CreateParameter("@relationSystemKey",SystemKey)
                });
        }

        /// <summary>
        /// 通过SubProjectKey、SystemKey、TierKey 获取作业指导书 
        /// </summary>
        /// <param name="SubProjectKey"></param>
        /// <param name="SystemKey"></param>
        /// <returns></returns>
        public IList<ProjSubProjectWorkInstruction> GetWorkInstructionBySubProjectKeyAndSystemKeyAndTierKey(int SubProjectKey, int SystemKey, int TierKey)
        {
            // childTiers is placed into the IN list as text, so it has to be a non-empty,
            // comma-separated list of tier keys. A SystemKey of -1 makes the "@relationSystemKey =
            // -1" condition true for every row, which drops the system filter.
            string childTiers = LibsControllerContext.Current.NormController.GetAllChildTierByParentKey(TierKey);         
            return this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query("(SubProjectKey = @subProjectKey and (RelationSystemKey = @relationSystemKey or @relationSystemKey = -1) and TierKey in (" +childTiers+ ")) ",
                new DbParameter[]{
                    this.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
                    this.InfoSystemRelationDal.Database.CreateParameter("@relationSystemKey",SystemKey)
                });
        }
        
        /// <summary>
        /// 删除作业指导书相关信息
        /// </summary>
        /// <param name="WorkInstrKeys"></param>
        /// <returns></returns>
        public bool DeleteWorkInstrs(String WorkInstrKeys)
        {
            // Splits the keys on commas and skips empty entries, so "4,,7," deletes 4 and 7, and
            // an empty string deletes nothing and returns true. A non-numeric entry makes
            // Convert.ToInt32 throw, stopping the loop after the earlier deletions are done.
            // DeleteWorkInstr returns true whenever it finishes, so the result is true whenever
            // the loop completes.
            string[] keys = WorkInstrKeys.Split(new Char[] { ',' },StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            for (int j = 0; j < keys.Length; j++)
            {
                bool result= DeleteWorkInstr(Convert.ToInt32(keys[j]));
                if (result)
                    i++;
            }
            return i == keys.Length;
        }


        /// <summary>
        /// 删除作业指导书相关信息
        /// </summary>
        /// <param name="WorkInstrKey"></param>
        /// <returns></returns>
        public bool DeleteWorkInstr(int WorkInstrKey)
        {
            // Removes attached files first, then the instruction row, then its units and their
            // items. A file key of 0 is skipped, so DeleteDocumentFile is called only for files
            // actually attached.
            ProjSubProjectWorkInstruction entity = GetWorkInstructionByKey(WorkInstrKey);
            if (entity.DocumentFileKey != 0)
            {
                ProjectControllerContext.Current.DocumentController.DeleteDocumentFile(entity.DocumentFileKey);
            }
            if (entity.RecordFileKey != 0)
            {
                ProjectControllerContext.Current.DocumentController.DeleteDocumentFile(entity.RecordFileKey);
            }
            var key = entity.PrimaryKey;
            // The delete count is not checked. Units and items are removed by instruction Key even
            // if no instruction row was deleted, and the method returns true regardless.
            int r = this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.DeleteEntity(key);
            DeleteUnitsAndItems(WorkInstrKey);
            return true;
        }


        /// <summary>
        /// 删除作业指导书相关Units
        /// </summary>
        /// <param name="WorkInstrKey"></param>
        /// <returns></returns>
        public bool DeleteUnitsAndItems(int WorkInstrKey)
        {
            // For each unit whose InstrKey is the instruction, deletes the unit row and then the
            // items whose UnitKey is that unit's Key. Returns true whenever it completes.
            IList<ProjWorkInstrUnit> list = this.ProjWorkInstrUnitDal.EntitiesAccessor.Query("InstrKey", WorkInstrKey);
            foreach (ProjWorkInstrUnit entity in list)
            {
                var key = entity.PrimaryKey;
                int r = this.ProjWorkInstrUnitDal.EntitiesAccessor.DeleteEntity(key); 
                DeleteItems(entity.Key);
            }
            return true;
        }

        /// <summary>
        /// 删除作业指导书相关Items
        /// </summary>
        /// <param name="SubProjectUnitKey"></param>
        /// <returns></returns>
        public bool DeleteItems(int SubProjectUnitKey)
        {
            // Deletes every item whose UnitKey is the given unit Key. When none is found nothing
            // is deleted, and true is still returned.
            IList<ProjWorkInstrItem> list = this.ProjWorkInstrItemDal.EntitiesAccessor.Query("UnitKey", SubProjectUnitKey);
            foreach (ProjWorkInstrItem entity in list)
            {
                var key = entity.PrimaryKey;
                int r = this.ProjWorkInstrItemDal.EntitiesAccessor.DeleteEntity(key);
            }
            return true;
        }

        /// <summary>
        /// 关联 设置作业指导书的文件
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="FileKey"></param>
        /// <param name="RecordFileKey"></param>
        /// <returns></returns>
        public bool SetWorkInstruFileKey(int Key, int FileKey,int RecordFileKey)
        {
            // Overwrites both file keys at once, so a caller setting only one must pass the
            // other's current value. A 0 means no file, matching the check in DeleteWorkInstr.
            // Files previously referenced are not deleted here.
            ProjSubProjectWorkInstruction entity = this.ProjSubProjectWorkInstructionDal.CreateEntity("Key",Key);
            entity.DocumentFileKey = FileKey;
            entity.RecordFileKey = RecordFileKey;
            entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.ModifyDate = DateTime.Now;
            entity.Remark = "";
            int result = this.ProjSubProjectWorkInstructionDal.EntitiesAccessor.UpdateEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// 获取作业指导书文件Key
        /// </summary>
        /// <param name="work"></param>
        /// <param name="tradeKey"></param>
        /// <returns></returns>
        public int GetWorkInstructionFile(ProjSubProjectWorkInstruction work,int tradeKey)
        {
            // The grade is the single highest level, business or system, over every information
            // system fetched for the work's sub-project with -1 as the second argument. It is not
            // limited to the system the instruction is linked to. Systems with levels (二, 三) and
            // (1, blank) give 3.
            IList<ProjSTInfoSystemSafeManageSituation> systems = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(work.SubProjectKey, -1);
            int value = 0;
            int level = 0;
            foreach (ProjSTInfoSystemSafeManageSituation s in systems)
            {
                // Converts through the controller instance from ProjectControllerContext;
                // ConvertStringToInt reads no instance state, so the result matches calling it on
                // this instance.
                level = ProjectControllerContext.Current.SubProjectSolutionController.ConvertStringToInt(s.BusiSafeLevel);
                if (level > value)
                {
                    value = level;
                }
                level = ProjectControllerContext.Current.SubProjectSolutionController.ConvertStringToInt(s.SystemSafeLevel);
                if (level > value)
                {
                    value = level;
                }
            }

            // The library file is looked up by trade, the work's TierKey and the computed grade. 0
            // is returned when no file matches, which is also the value this class uses for no
            // attached file.
            LibsWorkInstructionFile wif = LibsControllerContext.Current.NormController.GetWorkInstructionFileByTradeTierGrade(tradeKey,work.TierKey,value);
            if (wif != null)
            {
                return wif.FileKey;
            }
            return 0;
        }
    }

}
