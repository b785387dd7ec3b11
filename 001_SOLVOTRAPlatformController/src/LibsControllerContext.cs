/*
 * Gives the knowledge-library controllers a shared access point: Current returns a process-wide
 * context, and each property creates its controller on first read and returns that same object
 * afterward. The constructor is public, so a context created separately holds its own controllers
 * rather than those behind Current.
 */
using SOLVOTRA.Platform.Controller.LoreLibs;

namespace SOLVOTRA.Platform.Controller
{
    public class LibsControllerContext
    {
        #region 上下文接口

        /// <summary>
        /// Set by the first read of Current and kept for the rest of the process.
        /// </summary>
        private static LibsControllerContext current;
        public static LibsControllerContext Current
        {
            get
            {
                if (current == null)
                {
                    current = new LibsControllerContext();
                }
                return current;
            }
        }
        public LibsControllerContext()
        {
        }

        #endregion

        #region 控制器接口
        private LoreFieldController loreFieldController;
        /// <summary>
        /// The same check, create and return pattern repeats for the type, lore and norm
        /// controllers below, each created independently of the others.
        /// </summary>
        public LoreFieldController LoreFieldController
        {
            get
            {
                if (loreFieldController == null)
                {
                    loreFieldController = new LoreFieldController();
                }
                return loreFieldController;
            }


        }


        private LoreTypeController loreTypeController;
        public LoreTypeController LoreTypeController
        {
            get
            {
                if (loreTypeController == null)
                {
                    loreTypeController = new LoreTypeController();
                }
                return loreTypeController;
            }


        }

        private LoreController loreController;
        public LoreController LoreController
        {
            get
            {
                if (loreController == null)
                {
                    loreController = new LoreController();
                }
                return loreController;
            }


        }

        private NormController normController;
        public NormController NormController
        {
            get
            {
                if (normController == null)
                {
                    normController = new NormController();
                }
                return normController;
            }


        }
        #endregion
    }
}
