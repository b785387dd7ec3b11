/*
 * Holds one shared access point for the business-module controllers. Each controller is created
 * the first time its property is read and then reused from a field of this context instance. The
 * static Current property lazily creates a single instance and hands it back on every later read.
 * Callers usually go through BusinessControllerContext.Current so that they all share the same set
 * of controllers. The constructor is public, so a caller can also create a separate context, which
 * then builds and caches its own controllers.
 */
using SOLVOTRA.Platform.Controller.Business;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 系统业务模块通用全局访问类。
    /// </summary>
    public class BusinessControllerContext
    {
        /// <summary>
        /// Backing field for Current; it stays null until Current is first read.
        /// </summary>
        static BusinessControllerContext current;
        //业务模块控制对象
        CustomerController customerController = null;
        /// <summary>
        /// Each controller field starts null and is filled by its property getter on first access.
        /// </summary>
        InfoSystemController infoSystemController = null;
        PlanProjectController planProjectController = null;
        ContactController contactController = null;
        ProjectPlanFileController projectPlanFileController = null;
        BusinessFollowController businessFollowController = null;
        TenderInfoController tenderInfoController = null;
        BiddingController biddingController = null;
        ContractController contractController = null;
        /// <summary>
        /// 获取当前系统业务对象全局上下文访问对象，如果调用者没有实例化过，将会自动实例化。
        /// </summary>
        public static BusinessControllerContext Current
        {
            // On the first read this creates the instance and stores it in the static field. Every
            // later read returns that same object, so state cached in its controller fields is
            // shared by all callers that use Current.
            get
            {
                if (current == null)
                {
                    current = new BusinessControllerContext();
                }
                return current;
            }
        }

        /// <summary>
        /// 实例化BusinessControllerContext类。
        /// </summary>
        public BusinessControllerContext()
        {

        }

        /// <summary>
        /// 获取客户控制对象。
        /// </summary>
        public CustomerController CustomerController
        {
            // Creates the customer controller on first use and returns the cached one afterwards,
            // so repeated reads on one context give the same object.
            get
            {
                if (customerController == null)
                {
                    customerController = new CustomerController();
                }
                return customerController;
            }
        }

        /// <summary>
        /// Same lazy pattern as CustomerController: created on first read, then reused for this
        /// context instance.
        /// </summary>
        public InfoSystemController InfoSystemController
        {
            get
            {
                if (infoSystemController == null)
                {
                    infoSystemController = new InfoSystemController();
                }
                return infoSystemController;
            }
        }

        public PlanProjectController PlanProjectController
        {
            get
            {
                if (planProjectController == null)
                {
                    planProjectController = new PlanProjectController();
                }
                return planProjectController;
            }
        }

        public ContactController ContactController
        {
            get
            {
                if (contactController == null)
                {
                    contactController = new ContactController();
                }
                return contactController;
            }
        }

        /// <summary>
        /// Lazily created and cached per context instance, like the other controller properties.
        /// </summary>
        public ProjectPlanFileController ProjectPlanFileController
        {
            get
            {
                if (projectPlanFileController == null)
                {
                    projectPlanFileController = new ProjectPlanFileController();
                }
                return projectPlanFileController;
            }
        }

        public BusinessFollowController BusinessFollowController
        {
            get
            {
                if (businessFollowController == null)
                {
                    businessFollowController = new BusinessFollowController();
                }
                return businessFollowController;
            }
        }

        public TenderInfoController TenderInfoController
        {
            get
            {
                if (tenderInfoController == null)
                {
                    tenderInfoController = new TenderInfoController();
                }
                return tenderInfoController;
            }
        }

        public BiddingController BiddingController
        {
            get
            {
                if (biddingController == null)
                {
                    biddingController = new BiddingController();
                }
                return biddingController;
            }
        }

        /// <summary>
        /// Last of the lazily created controllers; once it is first read, this context always
        /// returns the same instance.
        /// </summary>
        public ContractController ContractController
        {
            get
            {
                if (contractController == null)
                {
                    contractController = new ContractController();
                }
                return contractController;
            }
        }
    }
}
