/*
 * Empty abstract subclass of GenericWebService that adds no members.
 */
using System.Web;
using System.Web.Services;
using SOLVOTRA.VerifyCode;

namespace SOLVOTRA.Platform.Controller.Web.Services
{
    public abstract class VerifiedWebService : GenericWebService
    {

    }
}
