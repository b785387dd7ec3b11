/*
 * Declares GenericMenusController, an empty public class in the Menus namespace.
 */
using System.Data.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.Platform.Data.Entities;
using System.Transactions;

namespace SOLVOTRA.Platform.Controller.Menus
{
    public class GenericMenusController
    {

    }
}
