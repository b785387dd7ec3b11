/*
 * Builds a field-record document for one work instruction. It writes a title from the root tier
 * and the object name, then one heading and table per unit. Each item row shows the item's scene
 * record and its finding as text.
 */
using System.Collections.Generic;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder.Impl
{
    /// <summary>
    /// 现场记录表构造: every check item of a work instruction with its scene record and finding.
    /// </summary>
    public class FieldRecordBuilder : DocumentBuilder
    {
        /// <summary>
        /// 根据作业指导书主键填充现场记录表
        /// </summary>
        /// <param name="workInstrKey">作业指导书主键</param>
        public void ReplaceText(int workInstrKey)
        {
            ProjSubProjectWorkInstruction instr = ProjectControllerContext.Current.SubProjectWorkInstructionController.GetWorkInstructionByKey(workInstrKey);
            // The root tier is used here, not the instruction's own tier. The title is that tier's
            // name followed by "现场记录表".
            string title = LibsControllerContext.Current.NormController.GetRootTierByKey(instr.TierKey).Name + "现场记录表";
            // For example, an object named "Web服务器" gives "…现场记录表(Web服务器)". A blank or
            // whitespace-only name adds nothing.
            if (!string.IsNullOrWhiteSpace(instr.ObjectName))
            {
                title = title + "(" + instr.ObjectName + ")";
            }
            AddTitle(title);
            AddLine("作业指导书", instr.Name);
            foreach (ProjWorkInstrUnit unit in GetUnits(workInstrKey))
            {
                AddHeading(unit.Name);
                List<string[]> rows = new List<string[]>();
                foreach (ProjWorkInstrItem item in GetItems(unit.Key))
                {
                    // The serial number is read before the row is added, so it runs 1, 2, 3 and
                    // restarts for each unit.
                    rows.Add(new string[] { (rows.Count + 1).ToString(), item.Name, item.Process, item.Scene, AccordText(item.Accord) });
                }
                // A unit without items still gets a table that holds only the header row.
                AddTable(new string[] { "序号", "检查项", "测评方法", "现场记录", "符合情况" }, rows);
            }
        }

        /// <summary>
        /// 符合情况：1 符合、2 不符合、3 部分符合、4 不适用，未测为空
        /// </summary>
        private static string AccordText(int accord)
        {
            switch (accord)
            {
                case 1: return "符合";
                case 2: return "不符合";
                case 3: return "部分符合";
                case 4: return "不适用";
                default: return "";
            }
        }
    }
}
