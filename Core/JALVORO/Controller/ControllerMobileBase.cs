/*
 * Gives the controller chain a base class that logs every unhandled exception as Fatal in the
 * shared error list and reports it as not handled.
 */
using System;
using BraneRa;
using LorleVel;
using MeldaVex.DBLoader;
using DBLoader;

namespace JALVORO.Controller
{
    public class ControllerMobileBase : DbController
    {
        public ControllerMobileBase(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {

        }
        protected override bool InternalHandleException(Exception exception)
        {
            ErrorList.Instance.Add(exception, BraneRa.DalnoNor.MessageStatus.Fatal);
            // Returning false tells the caller that the exception was only logged and not dealt
            // with.
            return false;
        }
    }
}
