using System.Collections.Generic;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder
{
    /// <summary>
    /// 作业指导书构造: the instruction's tier, then each unit with its check items.
    /// </summary>
    public abstract class WorkInstructionBuilder : DocumentBuilder
    {
        /// <summary>
        /// 根据作业指导书主键填充文档
        /// </summary>
        /// <param name="workInstrKey">作业指导书主键</param>
        /// <param name="flag">The callers always pass false; what true asked for is not in the repo, so it changes nothing.</param>
        public void ReplaceText(int workInstrKey, bool flag)
        {
            ProjSubProjectWorkInstruction instr = ProjectControllerContext.Current.SubProjectWorkInstructionController.GetWorkInstructionByKey(workInstrKey);
            AddTitle(instr.Name);
            AddLine("测评层面", LibsControllerContext.Current.NormController.GetTierByKey(instr.TierKey).Name);
            WriteScope(instr);
            foreach (ProjWorkInstrUnit unit in GetUnits(workInstrKey))
            {
                AddHeading(unit.Name);
                AddLine("类别", unit.Category);
                AddLine("等级", unit.Grade);
                AddLine("说明", unit.Description);
                AddLine("测评方式", unit.Mode);
                AddLine("测评目标", unit.Target);
                List<string[]> rows = new List<string[]>();
                foreach (ProjWorkInstrItem item in GetItems(unit.Key))
                {
                    rows.Add(new string[] { (rows.Count + 1).ToString(), item.Name, item.Process, item.Result });
                }
                AddTable(new string[] { "序号", "检查项", "测评方法", "预期结果" }, rows);
            }
        }

        /// <summary>
        /// 写入作业指导书的适用范围（测评对象或子项目）
        /// </summary>
        protected abstract void WriteScope(ProjSubProjectWorkInstruction instr);
    }
}
