using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder.Impl
{
    /// <summary>
    /// 技术要素作业指导书: written for one check object and the information system it belongs to.
    /// </summary>
    public class TechWorkInstructionBuilder : WorkInstructionBuilder
    {
        protected override void WriteScope(ProjSubProjectWorkInstruction instr)
        {
            ProjSTInfoSystemSafeManageSituation system = ProjectControllerContext.Current.SubProjectSurtableController.GetSurtableByKey<ProjSTInfoSystemSafeManageSituation>(instr.RelationSystemKey);
            AddLine("测评对象", instr.ObjectName);
            AddLine("关联信息系统", system == null ? "" : system.SystemName);
        }
    }
}
