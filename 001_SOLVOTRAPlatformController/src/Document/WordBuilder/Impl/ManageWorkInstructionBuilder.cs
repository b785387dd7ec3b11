using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder.Impl
{
    /// <summary>
    /// 管理要素作业指导书: written for the whole sub-project, it has no check object.
    /// </summary>
    public class ManageWorkInstructionBuilder : WorkInstructionBuilder
    {
        protected override void WriteScope(ProjSubProjectWorkInstruction instr)
        {
            AddLine("子项目", ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(instr.SubProjectKey).Name);
        }
    }
}
