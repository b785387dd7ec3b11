/*
 * Gives the project-related controllers one shared access point. Current returns a process-wide
 * context created on its first read. Each property creates its controller the first time it is
 * read and returns that same instance from then on. Callers that go through Current therefore
 * share one object per controller type, along with any state those controllers keep. The
 * constructor is public, so a context built with new gets its own separate set of controllers.
 * Creation is deferred, so a controller's constructor runs only when some caller first asks for
 * it.
 */
using SOLVOTRA.Platform.Controller.Project;

namespace SOLVOTRA.Platform.Controller
{
    public class ProjectControllerContext
    {
        #region 上下文接口

        /// <summary>
        /// Set by the first read of Current and never reset, so it lives for the rest of the
        /// process.
        /// </summary>
        private static ProjectControllerContext current;
        /// <summary>
        /// Returns the same instance on every call once it has been created.
        /// </summary>
        public static ProjectControllerContext Current
        {
            get
            {
                if (current == null)
                {
                    current = new ProjectControllerContext();
                }
                return current;
            }
        }
        /// <summary>
        /// Does no work; every controller is created later by its own property.
        /// </summary>
        public ProjectControllerContext()
        {
        }

        #endregion

        #region 控制器接口
        /// <summary>
        /// Stays null until ProjectController is first read; nothing else in this class assigns it.
        /// </summary>
        private ProjectController projectController;
        /// <summary>
        /// Every property below follows the same pattern: check for null, create, then return.
        /// Adding a controller means adding a field and a property of this shape.
        /// </summary>
        public ProjectController ProjectController
        {
            get
            {
                if (projectController == null)
                {
                    projectController = new ProjectController();
                }
                return projectController;
            }


        }

        private ProjectFinishController projectFinishController;
        public ProjectFinishController ProjectFinishController
        {
            get
            {
                if (projectFinishController == null)
                {
                    projectFinishController = new ProjectFinishController();
                }
                return projectFinishController;
            }


        }

        private SubProjectController subProjectController;
        public SubProjectController SubProjectController
        {
            get
            {
                if (subProjectController == null)
                {
                    subProjectController = new SubProjectController();
                }
                return subProjectController;
            }


        }

        private RoleController roleController;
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

        private PowerController powerController;
        public PowerController PowerController
        {
            get
            {
                if (powerController == null)
                {
                    powerController = new PowerController();
                }
                return powerController;
            }


        }

        private RolePowerMappingController rolePowerMappingController;
        /// <summary>
        /// Reading this property creates only the mapping controller; RoleController and
        /// PowerController are created separately on their own first reads.
        /// </summary>
        public RolePowerMappingController RolePowerMappingController
        {
            get
            {
                if (rolePowerMappingController == null)
                {
                    rolePowerMappingController = new RolePowerMappingController();
                }
                return rolePowerMappingController;
            }


        }

        private SubProjectRoleMappingController subProjectRoleMappingController;
        public SubProjectRoleMappingController SubProjectRoleMappingController
        {
            get
            {
                if (subProjectRoleMappingController == null)
                {
                    subProjectRoleMappingController = new SubProjectRoleMappingController();
                }
                return subProjectRoleMappingController;
            }


        }

        private SubProjectRoleEmployeeMappingController subProjectRoleEmployeeMappingController;
        /// <summary>
        /// Independent of SubProjectRoleMappingController above; reading one does not create the
        /// other.
        /// </summary>
        public SubProjectRoleEmployeeMappingController SubProjectRoleEmployeeMappingController
        {
            get
            {
                if (subProjectRoleEmployeeMappingController == null)
                {
                    subProjectRoleEmployeeMappingController = new SubProjectRoleEmployeeMappingController();
                }
                return subProjectRoleEmployeeMappingController;
            }


        }


        private MappingController mappingController;
        /// <summary>
        /// A separate lazily created instance alongside the more specific mapping controllers
        /// above.
        /// </summary>
        public MappingController MappingController
        {
            get
            {
                if (mappingController == null)
                {
                    mappingController = new MappingController();
                }
                return mappingController;
            }


        }


         private SubProjectWorkInstructionController subProjectWorkInstructionController;
        public SubProjectWorkInstructionController SubProjectWorkInstructionController
        {
            get
            {
                if (subProjectWorkInstructionController == null)
                {
                    subProjectWorkInstructionController = new SubProjectWorkInstructionController();
                }
                return subProjectWorkInstructionController;
            }


        }


        private SubProjectRectMappingController subProjectRectMappingController;
        public SubProjectRectMappingController SubProjectRectMappingController
        {
            get
            {
                if (subProjectRectMappingController == null)
                {
                    subProjectRectMappingController = new SubProjectRectMappingController();
                }
                return subProjectRectMappingController;
            }


        }

        private DocumentController documentController;
        /// <summary>
        /// Callers that reach documents through Current share one DocumentController instance with
        /// every other such caller.
        /// </summary>
        public DocumentController DocumentController
        {
            get
            {
                if (documentController == null)
                {
                    documentController = new DocumentController();
                }
                return documentController;
            }


        }

        private SubProjectSurtableController subProjectSurtableController;
        public SubProjectSurtableController SubProjectSurtableController
        {
            get
            {
                if (subProjectSurtableController == null)
                {
                    subProjectSurtableController = new SubProjectSurtableController();
                }
                return subProjectSurtableController;
            }


        }

        private SubProjectSolutionController subProjectSolutionController;
        public SubProjectSolutionController SubProjectSolutionController
        {
            get
            {
                if (subProjectSolutionController == null)
                {
                    subProjectSolutionController = new SubProjectSolutionController();
                }
                return subProjectSolutionController;
            }


        }

        private SubProjectReportController subProjectReportController;
        public SubProjectReportController SubProjectReportController
        {
            get
            {
                if (subProjectReportController == null)
                {
                    subProjectReportController = new SubProjectReportController();
                }
                return subProjectReportController;
            }


        }

        #endregion
    }
}
