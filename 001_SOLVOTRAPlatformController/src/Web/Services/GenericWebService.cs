/*
 * Empty abstract base for the platform's web services, deriving from ASP.NET's WebService class.
 */
using System.Web;
using System.Web.Services;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.VerifyCode;

namespace SOLVOTRA.Platform.Controller.Web.Services
{
    public abstract class GenericWebService : WebService
    {
        
    }
}
