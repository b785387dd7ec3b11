/*
 * Holds one process-wide instance that hands out the platform's controllers. Each controller is
 * created on first request and then reused for the life of that instance. Callers reach them
 * through Current, for example Current.LogonConfigController, and repeated reads return the same
 * controller object. Any state a controller keeps, such as its lazily built data accessor, is
 * therefore shared by every caller. Creation uses a plain null check with no locking, and because
 * the constructor is public, a separately constructed context keeps its own independent set of
 * controllers.
 */
using SOLVOTRA.Platform.Controller.Platform;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// 系统平台控制器
    /// </summary>
    public class PlatformControllerContext
    {
        /// <summary>
        /// Static holder for the instance returned by Current; it stays null until Current is first
        /// read.
        /// </summary>
        private static PlatformControllerContext current;
        
        /// <summary>
        /// Each controller field below stays null until its matching property is first read; there
        /// are 21 fields, one per property.
        /// </summary>
        private UserController userController;
        private EmployeeController employeeController;
        private AreaController areaController;
        private DataDictionaryController dataDictionaryController;
        private FamilyMemberController familyMemberController;
        private ExperienceController experienceController;
        private CertificateController certificateController;
        private SecurityInfoController securityInfoController;
        private CompanyController companyController;
        private PartitionController partitionController;
        private UserGroupController userGroupController;
        private DepartmentController departmentController;
        private PositionController positionController;
        private RoleController roleController;
        private MenuController menuController;
        private LogonConfigController logonConfigController;
        private LinkManController linkManController;
        private PortletsController portletsController;
        private WorkSpaceController workSpaceController;
        private PhotoController photoController;
        private BugController bugController;

        /// <summary>
        /// Creates the context on the first read and returns that same instance on every later
        /// read.
        /// </summary>
        public static PlatformControllerContext Current
        {
            get
            {
                if (current == null)
                {
                    current = new PlatformControllerContext();
                }
                return current;
            }
        }

        /// <summary>
        /// The constructor does no work; every controller is built by its own property.
        /// </summary>
        public PlatformControllerContext()
        {
        }

        /// <summary>
        /// Pattern shared by every property below: check the field, build the controller with its
        /// parameterless constructor if the field is null, store it, and return it.
        /// </summary>
        public UserController UserController
        {
            get
            {
                if (userController == null)
                {
                    userController = new UserController();
                }
                return userController;
            }
        }
        public EmployeeController EmployeeController
        {
            get
            {
                if (employeeController == null)
                {
                    employeeController = new EmployeeController();
                }
                return employeeController;
            }
        }

        /// <summary>
        /// Controllers are independent of one another, so building one builds no other; a caller
        /// that only reads AreaController leaves the other twenty fields null.
        /// </summary>
        public AreaController AreaController
        {
            get
            {
                if (areaController == null)
                {
                    areaController = new AreaController();
                }
                return areaController;
            }
        }
        public DataDictionaryController DataDictionaryController
        {
            get
            {
                if (dataDictionaryController == null)
                {
                    dataDictionaryController = new DataDictionaryController();
                }
                return dataDictionaryController;
            }
        }
        public FamilyMemberController FamilyMemberController
        {
            get
            {
                if (familyMemberController == null)
                {
                    familyMemberController = new FamilyMemberController();
                }
                return familyMemberController;
            }
        }
        public ExperienceController ExperienceController
        {
            get
            {
                if (experienceController == null)
                {
                    experienceController = new ExperienceController();
                }
                return experienceController;
            }
        }
        public CertificateController CertificateController
        {
            get
            {
                if (certificateController == null)
                {
                    certificateController = new CertificateController();
                }
                return certificateController;
            }
        }

        /// <summary>
        /// As with the others, a second read returns the stored instance rather than a new one, so
        /// changes a caller makes to this controller are seen by the next caller.
        /// </summary>
        public SecurityInfoController SecurityInfoController
        {
            get
            {
                if (securityInfoController == null)
                {
                    securityInfoController = new SecurityInfoController();
                }
                return securityInfoController;
            }
        }
        public CompanyController CompanyController
        {
            get
            {
                if (companyController == null)
                {
                    companyController = new CompanyController();
                }
                return companyController;
            }
        }
        public PartitionController PartitionController
        {
            get
            {
                if (partitionController == null)
                {
                    partitionController = new PartitionController();
                }
                return partitionController;
            }
        }

        public UserGroupController UserGroupController
        {
            get
            {
                if (userGroupController == null)
                {
                    userGroupController = new UserGroupController();
                }
                return userGroupController;
            }
        }
        public DepartmentController DepartmentController
        {
            get
            {
                if (departmentController == null)
                {
                    departmentController = new DepartmentController();
                }
                return departmentController;
            }
        }
        public PositionController PositionController
        {
            get
            {
                if (positionController == null)
                {
                    positionController = new PositionController();
                }
                return positionController;
            }
        }


        /// <summary>
        /// Once a field is set it is never cleared here, so the controller lives as long as the
        /// context that holds it.
        /// </summary>
        public RoleController RoleController
        {
            get
            {
                if (roleController == null)
                {
                    roleController = new RoleController();
                }
                return roleController;
            }
        }
        public MenuController MenuController
        {
            get
            {
                if (menuController == null)
                {
                    menuController = new MenuController();
                }
                return menuController;
            }
        }
        /// <summary>
        /// Hands out the logon configuration controller, which also defers building its own
        /// accessor until first use, so both levels are created only when a caller needs them.
        /// </summary>
        public LogonConfigController LogonConfigController
        {
            get
            {
                if (logonConfigController == null)
                {
                    logonConfigController = new LogonConfigController();
                }
                return logonConfigController;
            }
        }
        public LinkManController LinkManController
        {
            get
            {
                if (linkManController == null)
                {
                    linkManController = new LinkManController();
                }
                return linkManController;
            }
        }
        public PortletsController PortletsController
        {
            get
            {
                if (portletsController == null)
                {
                    portletsController = new PortletsController();
                }
                return portletsController;
            }
        }
        public WorkSpaceController WorkSpaceController
        {
            get
            {
                if (workSpaceController == null)
                {
                    workSpaceController = new WorkSpaceController();
                }
                return workSpaceController;
            }
        }

        /// <summary>
        /// A context made with the public constructor instead of through Current builds its own
        /// copy of this and every other controller.
        /// </summary>
        public PhotoController PhotoController
        {
            get
            {
                if (photoController == null)
                {
                    photoController = new PhotoController();
                }
                return photoController;
            }
        }
        /// <summary>
        /// Last property in the list, and it follows the same pattern: the controller is built on
        /// the first read and reused on every read after that.
        /// </summary>
        public BugController BugController
        {
            get
            {
                if (bugController == null)
                {
                    bugController = new BugController();
                }
                return bugController;
            }
        }
    }
}
