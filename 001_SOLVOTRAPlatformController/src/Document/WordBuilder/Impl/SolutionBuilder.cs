/*
 * Builds the assessment plan for one sub-project. It follows the chain from sub-project to project
 * to plan project to customer. It then writes the project lines, the customer lines, a table of
 * information systems from the survey data, and a table of selected objects.
 */
using System.Collections.Generic;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Controller.Project;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder.Impl
{
    /// <summary>
    /// 测评方案构造: project, customer, information systems and selected objects of a sub-project.
    /// </summary>
    public class SolutionBuilder : DocumentBuilder
    {
        /// <summary>
        /// 根据子项目填充测评方案
        /// </summary>
        /// <param name="subProjectKey">子项目主键</param>
        /// <param name="documentCode">文件编号</param>
        /// <param name="projType">项目类型</param>
        public void ReplaceText(int subProjectKey, string documentCode, string projType)
        {
            // Each lookup feeds the key of the next one. A missing record at any step makes the
            // next property access throw before anything is written.
            ProjSubProject subProject = ProjectControllerContext.Current.SubProjectController.GetSubProjectByKey(subProjectKey);
            ProjProject project = ProjectControllerContext.Current.ProjectController.GetProjectByKey(subProject.ProjectKey);
            BusiPlanProject planProject = BusinessControllerContext.Current.PlanProjectController.GetPlanProjectByKey(project.PlanProjKey);
            BusiCustomer customer = BusinessControllerContext.Current.CustomerController.GetCustomerByKey(planProject.CustomerKey);

            AddTitle(subProject.Name + "测评方案");
            AddLine("文件编号", documentCode);
            AddLine("项目类型", projType);
            AddLine("项目名称", project.Name);
            AddLine("项目编号", project.Code);
            AddLine("子项目", subProject.Name);
            // Both dates use yyyy-MM-dd, joined by " 至 ".
            AddLine("测评时间", subProject.StartDate.ToString("yyyy-MM-dd") + " 至 " + subProject.StopDate.ToString("yyyy-MM-dd"));

            AddHeading("被测单位");
            AddLine("单位名称", customer.Name);
            AddLine("单位地址", customer.Address);
            AddLine("联系电话", customer.Tel);

            AddHeading("被测信息系统");
            List<string[]> rows = new List<string[]>();
            // The information systems come from the survey data, such as the rows SurtableReader
            // imports. The second argument is passed as -1.
            foreach (ProjSTInfoSystemSafeManageSituation s in ProjectControllerContext.Current.SubProjectSurtableController.GetSurtable<ProjSTInfoSystemSafeManageSituation>(subProjectKey, -1))
            {
                rows.Add(new string[] { s.SystemName, s.ProtectionLevel, s.BusiSafeLevel, s.SystemSafeLevel, s.SystemServiceRange });
            }
            AddTable(new string[] { "系统名称", "保护等级", "业务信息安全等级", "系统服务安全等级", "服务范围" }, rows);

            // 选择对象：对象类型 1 环境情况、2 网络拓扑、3 服务器设备、4 应用系统
            AddHeading("测评对象");
            SubProjectSolutionController solution = ProjectControllerContext.Current.SubProjectSolutionController;
            rows = new List<string[]>();
            // Rows are grouped by object type, in order from 1 to 4, and keep the controller's
            // order within each type.
            for (int type = 1; type <= 4; type++)
            {
                foreach (ProjSubProjectSelectObject o in solution.GetSelectObjectByObjectType(subProjectKey, type))
                {
                    // The tier name here comes from the object's own tier, not the root tier.
                    rows.Add(new string[] { LibsControllerContext.Current.NormController.GetTierByKey(o.TierKey).Name, solution.GetObjectName(o) });
                }
            }
            // With no selected objects, the table holds only its header row.
            AddTable(new string[] { "测评层面", "对象名称" }, rows);
        }
    }
}
