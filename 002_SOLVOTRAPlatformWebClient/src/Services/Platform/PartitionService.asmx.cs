/*
 * Serves partition records to browser script for a tree, a combobox, a paged grid and an edit
 * form. It also accepts adds, updates, deletes, tree moves and duplicate-name checks. Each method
 * forwards its parameters to the partition controller under PlatformControllerContext.Current, and
 * reads come back as JSON made by ToJson. The service holds no state; the methods that change or
 * check data enable session state, while the read methods do not.
 */
namespace SOLVOTRA.Platform.WebClient.Services.Platform
{
    using System.ComponentModel;
    using System.Web;
    using System.Web.Services;
    using SOLVOTRA.Platform.Controller;
    using SOLVOTRA.Platform.Data.Entities;
    using SOLVOTRA.ORM.Engine.Common;

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class PartitionService : System.Web.Services.WebService
    {

        /// <summary>
        /// 树形控件初始化加载数据
        /// </summary>
        [WebMethod]
        public string LoadTreeData()
        {
            // Returns exactly the same JSON as LoadComboBoxData, since both serialize the full
            // result of GetAllPartition.
            return PlatformControllerContext.Current.PartitionController.GetAllPartition().ToJson();
        }
        /// <summary>
        /// 加载单位 combobox 数据
        /// </summary>
        [WebMethod]
        public string LoadComboBoxData()
        {
            return PlatformControllerContext.Current.PartitionController.GetAllPartition().ToJson();
        }

        /// <summary>
        /// 加载GridData数据
        /// </summary>
        [WebMethod]
        public string LoadGridData(int pageIndex, int pageSize, string orderby, string name)
        {
            // Ordering and the name filter are left to the controller along with paging; only the
            // page it returns is converted to JSON.
            EntityPagingData<OrgPartition> paging = PlatformControllerContext.Current.PartitionController.GetPagingData(pageIndex, pageSize,orderby, name);

            return paging.ToJson<OrgPartition>();
        }
        /// <summary>
        /// 根据Key得到单位
        /// </summary>
        [WebMethod]
        public string GetPartitionByKey(int Key)
        {
            return PlatformControllerContext.Current.PartitionController.GetPartitionByKey(Key).ToJson();
        }

        [WebMethod(EnableSession = true)]
        public bool AddPartition(string Name, string ShortName, string Code, int PartType, string BuildDate, string Address, string ZipCode, string Tel, string Email, int LinkManKey, string Remark)
        {
            // BuildDate comes in as text and LinkManKey as an int. All eleven values are passed
            // positionally in declared order, so this list must keep matching the controller's
            // parameter order.
            return PlatformControllerContext.Current.PartitionController.AddPartition(Name, ShortName, Code, PartType, BuildDate, Address, ZipCode, Tel, Email, LinkManKey, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool UpdatePartition(int Key, string Name, string ShortName, string Code, int PartType, string BuildDate, string Address, string ZipCode, string Tel, string Email, int LinkManKey, string Remark)
        {
            // Same positional pass-through as AddPartition, with Key first to pick the record to
            // change.
            return PlatformControllerContext.Current.PartitionController.UpdatePartition(Key, Name, ShortName, Code, PartType, BuildDate, Address, ZipCode, Tel, Email, LinkManKey, Remark);
        }

        [WebMethod(EnableSession = true)]
        public bool DeletePartition(int Key)
        {
            return PlatformControllerContext.Current.PartitionController.DeletePartition(Key);
        }

        [WebMethod(EnableSession = true)]
        public bool MoveNode(int Target, int Sourse)
        {
            // Target goes first and Sourse second, in the same order as received, so a caller that
            // swaps them swaps the roles of the two nodes.
            return PlatformControllerContext.Current.PartitionController.MoveNode(Target, Sourse);
        }

        /// <summary>
        /// 检查单位字段名称是否有重名
        /// </summary>
        [WebMethod(EnableSession = true)]
        public int AjaxValidate(string DBField, string Value)
        {
            // The int result is returned as the controller gives it; this method does not
            // interpret it.
            return PlatformControllerContext.Current.PartitionController.AjaxValidate(DBField, Value);
        }
    }
}
