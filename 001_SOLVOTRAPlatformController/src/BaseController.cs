/*
 * Empty serializable base class that the platform controllers derive from; it holds no state or
 * behaviour.
 */
using System;
using SOLVOTRA.ORM;
using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Provider;
using SOLVOTRA.Platform.Data.Entities;
namespace SOLVOTRA.Platform.Controller
{
    [Serializable]
    public class BaseController
    { 
        public BaseController() 
        {

        }
    }
}
