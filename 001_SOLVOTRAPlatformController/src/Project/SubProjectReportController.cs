/*
 * Stores, per sub project and system, report records and the properties and problems behind them,
 * plus problem-property mappings and the threaten mappings under each mapping. Each table is
 * reached through an EntityObjectAccessor that is created on first use and then reused. The import
 * methods rebuild properties and problems from survey rows, information-system relations and
 * work-instruction items, after a Reset call has wiped that sub project's and system's existing
 * rows. Deletes cascade by hand from the bottom up: threaten mappings first, then problem-property
 * mappings, then the problem or property. Grid methods either return the accessor's paging data or
 * build a {"total", "rows"} JSON string by hand. New rows get a key one above the table's current
 * maximum Key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.ORM.Engine.Common;
using System.Data.Common;
using SOLVOTRA.Platform.Data.Provider;

namespace SOLVOTRA.Platform.Controller.Project
{
    /// <summary>
    /// Apart from the five cached accessors, no state is kept between calls, so every public method
    /// issues its own queries.
    /// </summary>
    public class SubProjectReportController
    {
        /// <summary>
        /// The five accessor properties share one pattern: the field stays null until its getter
        /// first runs, and later calls on this controller reuse that same accessor.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectReport> reportDal;
        public EntityObjectAccessor<ProjSubProjectReport> ReportDal
        {
            get
            {
                if (reportDal == null)
                {
                    reportDal = new EntityObjectAccessor<ProjSubProjectReport>();
                }
                return reportDal;
            }
        }
        /// <summary>
        /// Property rows belong to one sub project and system and carry three importance values
        /// rounded to one decimal.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectProperty> projSubProjectPropertyDal;
        public EntityObjectAccessor<ProjSubProjectProperty> ProjSubProjectPropertyDal
        {
            get
            {
                if (projSubProjectPropertyDal == null)
                {
                    projSubProjectPropertyDal = new EntityObjectAccessor<ProjSubProjectProperty>();
                }
                return projSubProjectPropertyDal;
            }
        }
        /// <summary>
        /// Problem rows belong to one sub project and system and are unique there by Name, as
        /// AddProblem enforces.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectProblem> projSubProjectProblemDal;
        public EntityObjectAccessor<ProjSubProjectProblem> ProjSubProjectProblemDal
        {
            get
            {
                if (projSubProjectProblemDal == null)
                {
                    projSubProjectProblemDal = new EntityObjectAccessor<ProjSubProjectProblem>();
                }
                return projSubProjectProblemDal;
            }
        }
        /// <summary>
        /// Mapping rows link a problem (ProblemKey) to a property (PropertyKey) and are the parent
        /// rows of the threaten mappings.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectProblemPropertyMapping> problemPropertyMappingDal;
        public EntityObjectAccessor<ProjSubProjectProblemPropertyMapping> ProblemPropertyMappingDal
        {
            get
            {
                if (problemPropertyMappingDal == null)
                {
                    problemPropertyMappingDal = new EntityObjectAccessor<ProjSubProjectProblemPropertyMapping>();
                }
                return problemPropertyMappingDal;
            }
        }
        /// <summary>
        /// Threaten mapping rows hang off a problem-property mapping through MappingKey, and their
        /// ThreatenKey is resolved as a lore master key.
        /// </summary>
        private EntityObjectAccessor<ProjSubProjectProblemPropertyThreatenMapping> problemPropertyThreatenMappingDal;
        public EntityObjectAccessor<ProjSubProjectProblemPropertyThreatenMapping> ProblemPropertyThreatenMappingDal
        {
            get
            {
                if (problemPropertyThreatenMappingDal == null)
                {
                    problemPropertyThreatenMappingDal = new EntityObjectAccessor<ProjSubProjectProblemPropertyThreatenMapping>();
                }
                return problemPropertyThreatenMappingDal;
            }
        }

        /// <summary>
        /// The accessor takes pageSize before pageIndex, the reverse of this method's parameter
        /// order; orderby is passed through unchanged.
        /// </summary>
        public EntityPagingData<ProjSubProjectReport> GetReportPagingData(int pageIndex, int pageSize, string orderby, int SubProjectKey)
        {
            EntityPagingData<ProjSubProjectReport> results = ReportDal.EntitiesAccessor.QueryPaging("SubProjectKey = @subProjectKey", pageSize, pageIndex, orderby,
                ReportDal.Database.CreateParameter("@subProjectKey",SubProjectKey));
            return results;
        }
        /// <summary>
        /// Loads one report by its Key column through the accessor's CreateEntity lookup.
        /// </summary>
        public ProjSubProjectReport GetSubProjectReportByKey(int ReportKey)
        {
            return ReportDal.CreateEntity("Key", ReportKey);
        }

        /// <summary>
        /// Returns the first report for the sub project and system, or null when none exists; if
        /// several match, the first in the query's row order wins.
        /// </summary>
        public ProjSubProjectReport GetSubProjectReport(int SubProjectKey, int SystemKey)
        {
            var rs = ReportDal.EntitiesAccessor.Query("SubProjectKey =@subProjectKey and SystemKey = @systemKey",
                ReportDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
                ReportDal.Database.CreateParameter("@systemKey", SystemKey));
            if (rs.Count > 0)
            {
                return rs[0];
            }
            else return null;
        }

        /// <summary>
        /// The new key is one above the current maximum, e.g. a highest Key of 41 gives 42. The
        /// creator comes from the logged-in user, both dates are set to now and Remark starts
        /// empty. Returns true when the insert reports at least one affected row.
        /// </summary>
        public bool AddReport(int SubProjectKey, int SystemKey, string Name, string ReportCode, string DocumentCode,int FileKey)
        {
            var entity = ReportDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(ReportDal.GetMaxValue("Key")) + 1;
            entity.SubProjectKey = SubProjectKey;
            entity.SystemKey = SystemKey;
            entity.Name = Name;
            entity.ReportCode = ReportCode;
            entity.DocumentCode = DocumentCode;
            entity.DocumentFileKey = FileKey;
            entity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            entity.CreateDate = System.DateTime.Now;
            entity.ModifyDate = System.DateTime.Now;
            entity.Remark = "";
            int rs = ReportDal.EntitiesAccessor.AddEntity(entity);
            return rs > 0;
        }

        /// <summary>
        /// Only ReportCode and DocumentCode change, and Name, SystemKey and DocumentFileKey keep
        /// their stored values. Remark is cleared on every update. With no report for that key
        /// nothing is written and false is returned.
        /// </summary>
        public bool UpdateReport(int ReportKey, string ReportCode, string DocumentCode)
        {
            // This Query overload takes a property name and a value instead of a where clause.
            var rs = ReportDal.EntitiesAccessor.Query("Key", ReportKey);
            int count = 0;
            if (rs.Count > 0)
            {
                var entity = rs[0];
                entity.ReportCode = ReportCode;
                entity.DocumentCode = DocumentCode;
                entity.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                entity.ModifyDate = System.DateTime.Now;
                entity.Remark = "";
                count = ReportDal.EntitiesAccessor.UpdateEntity(entity);
            }
            return count > 0;
        }

        /// <summary>
        /// The report is loaded first so the delete can go through the entity's PrimaryKey rather
        /// than the raw integer.
        /// </summary>
        public bool DeleteReport(int ReportKey)
        {
            var entity =GetSubProjectReportByKey(ReportKey);
            var entityKey = entity.PrimaryKey;
            int count= ReportDal.EntitiesAccessor.DeleteEntity(entityKey);
            return count >0;
        }

        public ProjSubProjectProperty GetPropertyByKey(int Key)
        {
            return ProjSubProjectPropertyDal.CreateEntity("Key", Key);
        }

        /// <summary>
        /// Pages properties for one sub project and system, with the same pageSize-before-pageIndex
        /// argument order as GetReportPagingData.
        /// </summary>
        public EntityPagingData<ProjSubProjectProperty> LoadPropertyGridData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int SystemKey)
        {
            EntityPagingData<ProjSubProjectProperty> results = ProjSubProjectPropertyDal.EntitiesAccessor.QueryPaging("SubProjectKey = @subProjectKey and SystemKey = @systemKey", pageSize, pageIndex, orderby,
                ProjSubProjectPropertyDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectPropertyDal.Database.CreateParameter("@systemKey", SystemKey));
            return results;
        }

        /// <summary>
        /// Rebuilds the system's property list. Existing rows and their mappings are deleted first,
        /// so importing twice does not double the rows. Always returns true, even when an
        /// AddProperty call fails or skips a blank name.
        /// </summary>
        public bool ImportProperty(int SubProjectKey, int SystemKey)
        {
            ResetProperty(SubProjectKey, SystemKey);
            //网络，直接导入
            var netDevSituation = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTNetDevSituation>(SubProjectKey, -1);
            foreach (var entity in netDevSituation)
            {
                AddProperty(SubProjectKey, SystemKey, entity.NetDevName, entity.ImportanceC, entity.ImportanceI, entity.ImportanceA);
            }
            //装载信息系统
            var relations = ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey",
                ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
                ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@relateSystemKey", SystemKey));


            // Relations tied to this system decide which survey rows become properties.
            // ObjectTypeKey 3 reads a server row and 4 an application system row, and any other
            // type is ignored. A relation whose ObjectKey no longer resolves is skipped by the
            // null checks.
            foreach (var relation in relations)
            {
                if (relation.ObjectTypeKey == 3)
                {
                    //应用服务器
                    var server = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTServerDevSituation>(relation.ObjectKey);
                    if (server != null)
                    {
                        AddProperty(SubProjectKey, SystemKey, server.ServerDevName, server.ImportanceC, server.ImportanceI, server.ImportanceA);
                    }

                }
                if (relation.ObjectTypeKey == 4)
                {
                    //应用软件系统
                    var system = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTApplicationSystemSituation>(relation.ObjectKey);
                    if (system != null)
                    {
                        AddProperty(SubProjectKey, SystemKey, system.SoftwareName, system.ImportanceC, system.ImportanceI, system.ImportanceA);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes each property of the sub project and system through DeleteProperty(int), which
        /// also removes its problem mappings and their threaten mappings. Always returns true,
        /// whatever the individual deletes report.
        /// </summary>
        public bool ResetProperty(int SubProjectKey, int SystemKey)
        {
            var results = ProjSubProjectPropertyDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and SystemKey = @systemKey", ProjSubProjectPropertyDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectPropertyDal.Database.CreateParameter("@systemKey", SystemKey));
            foreach (var result in results)
            {
                DeleteProperty(result.Key);
            }
            return true;
        }

        public bool AddProperty(int SubProjectKey, int SystemKey, string Name, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                return false;
            }
            var importanceC = string.IsNullOrWhiteSpace(ImportanceC) ? 0 : Convert.ToDouble(ImportanceC);
            var importanceI = string.IsNullOrWhiteSpace(ImportanceI) ? 0 : Convert.ToDouble(ImportanceI);
            var importanceA = string.IsNullOrWhiteSpace(ImportanceA) ? 0 : Convert.ToDouble(ImportanceA);
            var entity = ProjSubProjectPropertyDal.EntitiesAccessor.CreateEntity();
            // The key is one above the current maximum Key in the property table.
            entity.Key = Convert.ToInt32(ProjSubProjectPropertyDal.GetMaxValue("Key")) + 1;
            entity.SubProjectKey = SubProjectKey;
            entity.SystemKey = SystemKey;
            entity.Name = Name;
            entity.ImportanceC = Math.Round(importanceC, 1);
            entity.ImportanceI = Math.Round(importanceI, 1);
            entity.ImportanceA = Math.Round(importanceA, 1);
            var result = ProjSubProjectPropertyDal.EntitiesAccessor.AddEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// Blank importance values become 0, and values are parsed and rounded to one decimal as in
        /// AddProperty. There is no blank-name check, so this method can store an empty Name.
        /// </summary>
        public bool UpdateProperty(int Key, string Name, string ImportanceC, string ImportanceI, string ImportanceA)
        {
            var importanceC = string.IsNullOrWhiteSpace(ImportanceC) ? 0 : Convert.ToDouble(ImportanceC);
            var importanceI = string.IsNullOrWhiteSpace(ImportanceI) ? 0 : Convert.ToDouble(ImportanceI);
            var importanceA = string.IsNullOrWhiteSpace(ImportanceA) ? 0 : Convert.ToDouble(ImportanceA);
            var entity = ProjSubProjectPropertyDal.CreateEntity("Key", Key);
            entity.Name = Name;
            entity.ImportanceC = Math.Round(importanceC, 1);
            entity.ImportanceI = Math.Round(importanceI, 1);
            entity.ImportanceA = Math.Round(importanceA, 1);
            var result = ProjSubProjectPropertyDal.EntitiesAccessor.UpdateEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// Takes a comma-separated key list and drops empty entries, so "3,,5," deletes keys 3 and
        /// 5. Returns true only when every key's delete reports rows, and an empty string gives
        /// zero entries and so true. A non-numeric entry throws from Convert.ToInt32 after the
        /// earlier keys are already deleted.
        /// </summary>
        public bool DeleteProperty(string Keys)
        {
            var keyArray = Keys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;
            for (int i = 0; i < keyArray.Length; i++)
            {
                var result = DeleteProperty(Convert.ToInt32(keyArray[i]));
                if (result)
                    count++;
            }
            return count == keyArray.Length;
        }

        public bool DeleteProperty(int Key)
        {
            // The order matters. The entity is loaded first, then the mappings that reference it
            // by PropertyKey (and their threaten mappings) are removed, and only then the property
            // row itself.
            ProjSubProjectProperty matter = ProjSubProjectPropertyDal.CreateEntity("Key", Key);
            DeleteProblemPropertyMappings("PropertyKey", Key);
            var entityKey = matter.PrimaryKey;
            int count = ProjSubProjectPropertyDal.EntitiesAccessor.DeleteEntity(entityKey);
            return count > 0;
        }

        /// <summary>
        /// Returns hand-built JSON of the form {"total": n, "rows": [...]} for one page of
        /// problems. Each row also carries ObjectName from the work instruction found through the
        /// problem's InstrKey, which costs one extra lookup per row.
        /// </summary>
        public string LoadProblemGridData(int pageIndex, int pageSize, string orderby, int SubProjectKey, int SystemKey)
        {
            var results = ProjSubProjectProblemDal.EntitiesAccessor.QueryPaging("SubProjectKey = @subProjectKey and SystemKey = @systemKey", pageSize, pageIndex, orderby,
                ProjSubProjectProblemDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectProblemDal.Database.CreateParameter("@systemKey", SystemKey));

            var entities = results.Entities.ToList();
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < entities.Count; i++)
            {
                // A comma goes before every row except the first, so the array stays well formed.
                if (i > 0) sb.Append(",");
                var instrkry = ProjectControllerContext.Current.SubProjectSolutionController.GetWorkInstructionByKey(entities[i].InstrKey);
                sb.Append("{");
                // Key is written as a raw number, while the other names and values go through
                // ToJson.
                sb.AppendFormat("{0}:{1},{2}:{3},{4}:{5},{6}:{7},{8}:{9}"
                    , "Key".ToJson(), entities[i].Key
                    , "TierKey".ToJson(), entities[i].TierKey.ToJson()
                    , "ObjectName".ToJson(), instrkry.ObjectName.ToJson()
                    , "Name".ToJson(), entities[i].Name.ToJson()
                    , "Value".ToJson(), entities[i].Value.ToJson()
                    );
                sb.Append("}");
            }
            // total comes from the paging result's RowCount, not from the number of rows written
            // for this page.
            string json = "{ " + string.Format("{0}: {1}, {2}: [{3}]", "total".ToJson(), results.RowCount.ToJson(), "rows".ToJson(), sb.ToString()) + " }";
            return json;
        }

        /// <summary>
        /// Rebuilds the problem list after ResetProblem clears this system's problems and their
        /// mappings. For each relation of the system it walks instruction, then unit, then item.
        /// Each qualifying item becomes a problem named by its Description and tagged with the
        /// instruction key and the root tier of the instruction's TierKey. Always returns true.
        /// </summary>
        public bool ImportProblem(int SubProjectKey, int SystemKey)
        {
            ResetProblem(SubProjectKey, SystemKey);
            var relations = ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and RelateSystemKey = @relateSystemKey",
              ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
              ProjectControllerContext.Current.SubProjectSolutionController.InfoSystemRelationDal.Database.CreateParameter("@relateSystemKey", SystemKey));
            foreach (var relation in relations)
            {
                // Instructions are matched on the relation's sub project, object type and object
                // key. relation.SubProjectKey equals SubProjectKey because the relation query
                // filters on it.
                var instrs = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query(
                    "SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey and ObjectKey = @objectKey ",
                    ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@subProjectKey", relation.SubProjectKey),
                    ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@objectTypeKey", relation.ObjectTypeKey),
                    ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@objectKey", relation.ObjectKey));
                foreach (var instr in instrs)
                {
                    var entity = instr as ProjSubProjectWorkInstruction;
                    // Units are read by InstrKey and items by UnitKey, both through the name/value
                    // query overload.
                    var units = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrUnitDal.EntitiesAccessor.Query("InstrKey", entity.Key);
                    foreach (var unit in units)
                    {
                        var subUnit = unit as ProjWorkInstrUnit;
                        var items = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrItemDal.EntitiesAccessor.Query("UnitKey", subUnit.Key);
                        foreach (var item in items)
                        {
                            var subItem = item as ProjWorkInstrItem;
                            // Only items whose Accord is 2 or 3 produce a problem; every other
                            // value is passed over.
                            if (subItem.Accord == 2 || subItem.Accord == 3)
                            {
                                var tier = LibsControllerContext.Current.NormController.GetRootTierByKey(entity.TierKey);
                                // AddProblem drops a Description already stored for this sub
                                // project and system. The first instruction to yield a given
                                // description keeps it, and later duplicates, including ones from
                                // the second pass, are ignored.
                                AddProblem(SubProjectKey, SystemKey, subItem.Description, entity.Key, tier.Key);
                            }
                        }
                    }
                }
            }
            // Second pass: the sub project's instructions with ObjectTypeKey 0 and ObjectKey 0 are
            // walked the same way without any relation. Their Accord 2 or 3 items are therefore
            // added to whichever system is being imported.
            var standardInstrs = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.EntitiesAccessor.Query(
                     "SubProjectKey = @subProjectKey and ObjectTypeKey = @objectTypeKey and ObjectKey = @objectKey ",
                     ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@subProjectKey", SubProjectKey),
                     ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@objectTypeKey", 0),
                     ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjSubProjectWorkInstructionDal.Database.CreateParameter("@objectKey", 0));
            foreach (var stanInstr in standardInstrs)
            {
                var stanEntity = stanInstr as ProjSubProjectWorkInstruction;
                var stanUnits = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrUnitDal.EntitiesAccessor.Query("InstrKey", stanEntity.Key);
                foreach (var stanUnit in stanUnits)
                {
                    var stanSubUnit = stanUnit as ProjWorkInstrUnit;
                    var stanItems = ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrItemDal.EntitiesAccessor.Query("UnitKey", stanSubUnit.Key);
                    foreach (var stanItem in stanItems)
                    {
                        var stanSubItem = stanItem as ProjWorkInstrItem;
                        if (stanSubItem.Accord == 2 || stanSubItem.Accord == 3)
                        {
                            var tier = LibsControllerContext.Current.NormController.GetRootTierByKey(stanEntity.TierKey);
                            AddProblem(SubProjectKey, SystemKey, stanSubItem.Description, stanEntity.Key, tier.Key);
                        }
                    }
                }
            }
            return true;
        }

        public bool ResetProblem(int SubProjectKey, int SystemKey)
        {
            var results = ProjSubProjectProblemDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and (SystemKey = @systemKey or @systemKey =-1)", ProjSubProjectProblemDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectProblemDal.Database.CreateParameter("@systemKey", SystemKey));
            foreach (var result in results)
            {
                DeleteProblemPropertyMappingByProblemKey(result.Key);
                DeleteProblem(result.Key);
            }
            return true;
        }
        #region DeleteProblemPropertyMapping
        /// <summary>
        /// Removes every problem-property mapping of one problem, together with the threaten
        /// mappings under each.
        /// </summary>
        public bool DeleteProblemPropertyMappingByProblemKey(int ProblemKey)
        {
            return DeleteProblemPropertyMappings("ProblemKey", ProblemKey);
        }

        /// <summary>
        /// 删除问题或资产的全部问题资产关系及其威胁关系
        /// </summary>
        private bool DeleteProblemPropertyMappings(string PropertyName, int Value)
        {
            // PropertyName is the column to match on, "ProblemKey" or "PropertyKey" in the callers
            // here. Threaten mappings go first, then the mapping itself. The result is true when
            // the summed delete counts equal the number of mappings found, so finding no mappings
            // also gives true.
            var mappings = ProblemPropertyMappingDal.EntitiesAccessor.Query(PropertyName, Value);
            int count = 0;
            foreach (var mapping in mappings)
            {
                DeleteProblemPropertyThreatenMappingByMappingKey(mapping.Key);
                var entityKey = mapping.PrimaryKey;
                count += ProblemPropertyMappingDal.EntitiesAccessor.DeleteEntity(entityKey);
            }
            return count == mappings.Count;
        }

        /// <summary>
        /// Deletes each threaten mapping under one problem-property mapping. Returns true when the
        /// summed delete counts match the rows found, which includes finding none.
        /// </summary>
        public bool DeleteProblemPropertyThreatenMappingByMappingKey(int MappingKey)
        {
            var mappings = ProblemPropertyThreatenMappingDal.EntitiesAccessor.Query("MappingKey", MappingKey);
            int count = 0;
            foreach (var mapping in mappings)
            {
                var entityKey = mapping.PrimaryKey;
                count += ProblemPropertyThreatenMappingDal.EntitiesAccessor.DeleteEntity(entityKey);
            }
            return count == mappings.Count;
        }
        #endregion
        /// <summary>
        /// A problem is unique per sub project, system and Name, so an existing match returns false
        /// without inserting. Otherwise the new key is one above the current maximum.
        /// </summary>
        public bool AddProblem(int SubProjectKey, int SystemKey, string Name, int InstrKey, int TierKey)
        {
            var entitys = ProjSubProjectProblemDal.EntitiesAccessor.Query("SubProjectKey = @subProjectKey and SystemKey = @systemKey and Name = @name", ProjSubProjectProblemDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectProblemDal.Database.CreateParameter("@systemKey", SystemKey), ProjSubProjectProblemDal.Database.CreateParameter("@name", Name));
            if (entitys.Count > 0)
            {
                return false;
            }
            var entity = ProjSubProjectProblemDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(ProjSubProjectProblemDal.GetMaxValue("Key")) + 1;
            entity.SubProjectKey = SubProjectKey;
            entity.SystemKey = SystemKey;
            entity.Name = Name;
            entity.InstrKey = InstrKey;
            entity.TierKey = TierKey;
            int count = ProjSubProjectProblemDal.EntitiesAccessor.AddEntity(entity);
            return count > 0;
        }

        /// <summary>
        /// Deletes only the problem row; ResetProblem removes the problem's mappings before calling
        /// this.
        /// </summary>
        public bool DeleteProblem(int Key)
        {
            var entity = ProjSubProjectProblemDal.CreateEntity("Key", Key);
            var entityKey = entity.PrimaryKey;
            int count = ProjSubProjectProblemDal.EntitiesAccessor.DeleteEntity(entityKey);
            return count > 0;
        }

        /// <summary>
        /// The text is parsed with float.TryParse under the current culture and stored rounded to
        /// one decimal, e.g. "2.46" gives 2.5. Text that does not parse, blank included, stores 0.
        /// Returns true when the update reports rows.
        /// </summary>
        public bool SetProblemValue(int ProblemKey, string Value)
        {
            ProjSubProjectProblem entity = ProjSubProjectProblemDal.CreateEntity("Key", ProblemKey);
            entity.Key = ProblemKey;
            float value;
            //暂时由现场直接判断，直接存储数值
            if (float.TryParse(Value, out value))
            {
                entity.Value = value;
                entity.Value = Math.Round(value, 1);
            }
            else
            {
                entity.Value = 0;
            }
            int count = ProjSubProjectProblemDal.EntitiesAccessor.UpdateEntity(entity);
            return count > 0;
        }

        /// <summary>
        /// Returns, as total/rows JSON, the properties of the sub project and system whose Name
        /// contains name and that are not yet mapped to this problem, so already linked properties
        /// never come back. The LIKE pattern wraps the parameter in % on both sides, so an empty
        /// name matches every non-null Name.
        /// </summary>
        public string GetRelationProperty(int SubProjectKey, int SystemKey, int ProblemKey, string name)
        {
            var properties = ProjSubProjectPropertyDal.EntitiesAccessor.Query(
                "SubProjectKey = @subProjectKey and SystemKey = @systemKey and Name like N'%'+@name+N'%' and [Key] not in (select PropertyKey from Proj_SubProjectProblemPropertyMapping where ProblemKey = @problemKey)"
                , ProjSubProjectPropertyDal.Database.CreateParameter("@subProjectKey", SubProjectKey), ProjSubProjectPropertyDal.Database.CreateParameter("@systemKey", SystemKey)
                , ProjSubProjectPropertyDal.Database.CreateParameter("@problemKey", ProblemKey), ProjSubProjectPropertyDal.Database.CreateParameter("@name", name));
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < properties.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.Append("{");
                var entity = properties[i] as ProjSubProjectProperty;
                // Importance values pass through ToString() before ToJson, so they arrive as JSON
                // strings; total is the number of rows returned.
                sb.AppendFormat("{0}:{1},{2}:{3},{4}:{5},{6}:{7},{8}:{9}"
                    , "Key".ToJson(), entity.Key
                    , "Name".ToJson(), entity.Name.ToJson()
                    , "ImportanceC".ToJson(), entity.ImportanceC.ToString().ToJson()
                    , "ImportanceI".ToJson(), entity.ImportanceI.ToString().ToJson()
                    , "ImportanceA".ToJson(), entity.ImportanceA.ToString().ToJson()
                    );
                sb.Append("}");
            }
            string json = "{ " + string.Format("{0}: {1}, {2}: [{3}]", "total".ToJson(), properties.Count.ToJson(), "rows".ToJson(), sb.ToString()) + " }";
            return json;
        }
        /// <summary>
        /// Links a problem to a property with a key one above the current maximum. Unlike
        /// AddProblem, this method makes no duplicate check.
        /// </summary>
        public bool AddProblemPropertyMapping(int ProblemKey,int PropertyKey)
        {
            var entity = ProblemPropertyMappingDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(ProblemPropertyMappingDal.GetMaxValue("Key")) + 1;
            entity.ProblemKey = ProblemKey;
            entity.PropertyKey = PropertyKey;
            int result = ProblemPropertyMappingDal.EntitiesAccessor.AddEntity(entity);
            return result > 0;
        }

        /// <summary>
        /// The row Key is the mapping's key, not the property's, which is the value
        /// DeleteProblemPropertyMapping, GetThreatenMappings and AddThreatenMapping take. Each row
        /// costs one property lookup plus the lore lookups in GetThreatenString.
        /// </summary>
        public string LoadProblemPropertyGridData(int ProblemKey)
        {

            var results = ProblemPropertyMappingDal.EntitiesAccessor.Query("ProblemKey", ProblemKey);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < results.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.Append("{");
                var property = GetPropertyByKey(results[i].PropertyKey);
                sb.AppendFormat("{0}:{1},{2}:{3},{4}:{5},{6}:{7},{8}:{9},{10}:{11}"
                    , "Key".ToJson(), results[i].Key
                    , "Name".ToJson(), property.Name.ToJson()
                    , "ImportanceC".ToJson(), property.ImportanceC.ToString().ToJson()
                    , "ImportanceI".ToJson(), property.ImportanceI.ToString().ToJson()
                    , "ImportanceA".ToJson(), property.ImportanceA.ToString().ToJson()
                    , "Threaten".ToJson(),GetThreatenString(results[i].Key).ToJson()
                    );
                sb.Append("}");
            }
            string json = "{ " + string.Format("{0}: {1}, {2}: [{3}]", "total".ToJson(), results.Count.ToJson(), "rows".ToJson(), sb.ToString()) + " }";
            return json;
        }

        /// <summary>
        /// Joins the display value of each threaten mapping's lore entry with commas, so entries A
        /// and B give "A,B" and no mappings give an empty string. A comma is added only once result
        /// already holds non-blank text.
        /// </summary>
        public string GetThreatenString(int MappingKey)
        {
            string result = string.Empty;
            var mappings = GetThreatenMappings(MappingKey);
            foreach (var mapping in mappings)
            {
                // threaten[0] is taken as the name, the same position GetThreatenField emits as
                // Name.
                var threaten = LibsControllerContext.Current.LoreController.GetLoreDetailByMasterKey(mapping.ThreatenKey);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    result += ",";
                }
                result+= threaten[0].Value.ToString();
            }
            return result;
        }

        /// <summary>
        /// Touches only the mapping table; threaten mappings with this MappingKey are not queried
        /// here, unlike in DeleteProblemPropertyMappings.
        /// </summary>
        public bool DeleteProblemPropertyMapping(int Key)
        {
            var entity = ProblemPropertyMappingDal.CreateEntity("Key", Key);
            var entityKey = entity.PrimaryKey;
            int count = ProblemPropertyMappingDal.EntitiesAccessor.DeleteEntity(entityKey);
            return count > 0;
        }
        #region 威胁相关
        /// <summary>
        /// Lists every lore master entry with NodeKey 31 as total/rows JSON, one GetThreatenField
        /// object per entry.
        /// </summary>
        public string GetRelationThreaten()
        {
            var threatens = LibsControllerContext.Current.LoreController.LoreMasterDal.EntitiesAccessor.Query("NodeKey", 31);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < threatens.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.Append(GetThreatenField(threatens[i].Key));
            }
            string json = "{ " + string.Format("{0}: {1}, {2}: [{3}]", "total".ToJson(), threatens.Count.ToJson(), "rows".ToJson(), sb.ToString()) + " }";
            return json;
        }
        /// <summary>
        /// Reads one master entry's lore details by position: 0 is Name, 1 is Type after
        /// ProcessFieldValue, 2 is Description and 3 is Value. The entry therefore needs at least
        /// four details in that order. Key is the master key itself, the kind of key
        /// GetThreatenString resolves from ThreatenKey.
        /// </summary>
        public string GetThreatenField(int MainKey)
        {
            var threaten = LibsControllerContext.Current.LoreController.GetLoreDetailByMasterKey(MainKey);
            var sb = new System.Text.StringBuilder("{");
            sb.AppendFormat("{0}:{1}", "Key".ToJson(), MainKey);
            sb.AppendFormat(",{0}:{1}", "Name".ToJson(), threaten[0].Value.ToString().ToJson());
            sb.AppendFormat(",{0}:{1}", "Type".ToJson(), LibsControllerContext.Current.LoreController.ProcessFieldValue(threaten[1]).ToJson());
            sb.AppendFormat(",{0}:{1}", "Description".ToJson(), threaten[2].Value.ToString().ToJson());
            sb.AppendFormat(",{0}:{1}", "Value".ToJson(), threaten[3].Value.ToString().ToJson());
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Returns all threaten mappings of one problem-property mapping.
        /// </summary>
        public IList<ProjSubProjectProblemPropertyThreatenMapping> GetThreatenMappings(int MappingKey)
        {
            return ProblemPropertyThreatenMappingDal.EntitiesAccessor.Query("MappingKey", MappingKey);
        }
        /// <summary>
        /// The key is one above the current maximum. ThreatenKey is later looked up as a lore
        /// master key by GetThreatenString, and no duplicate check is made.
        /// </summary>
        public bool AddThreatenMapping(int MappingKey,int ThreatenKey)
        {
            var entity = ProblemPropertyThreatenMappingDal.EntitiesAccessor.CreateEntity();
            entity.Key = Convert.ToInt32(ProblemPropertyThreatenMappingDal.GetMaxValue("Key")) + 1;
            entity.MappingKey = MappingKey;
            entity.ThreatenKey = ThreatenKey;
            var result = ProblemPropertyThreatenMappingDal.EntitiesAccessor.AddEntity(entity);
            return result > 0;
        }
        /// <summary>
        /// Deletes the mapping's threaten rows one at a time through DeleteThreatenMapping and
        /// discards each result, so the caller gets no success count.
        /// </summary>
        public void DeleteThreatenMappings(int MappingKey)
        {
            var mappings= GetThreatenMappings(MappingKey);
            foreach(var mapping in mappings)
            {
                DeleteThreatenMapping(mapping.Key);
            }
            
        }

        /// <summary>
        /// Loads the row by Key and deletes through its PrimaryKey; returns true when the delete
        /// reports rows.
        /// </summary>
        public bool DeleteThreatenMapping(int Key)
        {
            var entity = ProblemPropertyThreatenMappingDal.CreateEntity("Key", Key);
            var entityKey = entity.PrimaryKey;
            int count = ProblemPropertyThreatenMappingDal.EntitiesAccessor.DeleteEntity(entityKey);
            return count > 0;
        }
        #endregion
    }
}
