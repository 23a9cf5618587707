/*
 * Runs actions on a client by sending the ones the inherited controller chain does not handle to
 * the server over TCP. A message client is created with this controller at construction.
 * InternalHandleAction first offers each action to the base chain. When the base reports false,
 * SendTcpMessage Base64-encodes the action into a menu message and sends it. Send failures and
 * exceptions are reported as messages or logged, and are not thrown to the caller.
 */
using System;
using System.Windows;
using DBLoader;
using BraneRa;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine;
using JALVORO.TcpHandler;
using RalbeDor;

namespace JALVORO.Controller
{
    public class ControllerClient : ControllerServicePc
    {
        /// <summary>
        /// Created once in the constructor and bound to this controller; SendTcpMessage sends
        /// through it.
        /// </summary>
        JalvoroMessageClient messageClient;


        public ControllerClient(IDbPlattformAdapter pfAdapter, ViewGeneratorBase viewGen)
            : base(pfAdapter, viewGen)
        {
            messageClient = new JalvoroMessageClient(this);
        }

        public override ControllerTyp ControllerTyp { get { return ControllerTyp.Client; } }

        protected override SyncServiceBase CreateSyncService() { return SyncServiceClient.NewInstance(this); }

        protected override bool InternalHandleAction(int actionId, object actionParam,
            ref HandleActionResult actionResult)
        {
            if (!base.InternalHandleAction(actionId, actionParam, ref actionResult))
            {
                // An action the base declined is forwarded to the server and counted as handled
                // here. When the base reports true, this method returns false.
                SendTcpMessage(actionId, actionParam);
                return true;
            }
            else
                return false;
        }


        protected void SendTcpMessage(int actionId, object actionParam)
        {
            try
            {
                {
                    JalvoroAction act = new JalvoroAction();
                    act.ActionId = actionId;
                    // The parameter is carried as Base64 text, and its type, as derived by
                    // GetActionType, travels with it.
                    act.ActionParam = MhFunctions.ObjectToBase64(actionParam);
                    act.ActionType = JalvoroConvertActionParam.GetActionType(actionParam);

                    Unclassified.Net.WcTcpMessage mess = new Unclassified.Net.WcTcpMessage();
                    mess.MessId = UnitTcpMessageConst.TCP_MENU_MESSAGE;
                    mess.Message = "MenuClick";
                    // The whole action object is Base64-encoded again and becomes the data of a
                    // message with the fixed text "MenuClick".
                    mess.Data = MhFunctions.ObjectToBase64(act);
                    // A false result from SendMessage is broadcast as a "no connection to the
                    // server" error.
                    if (!messageClient.SendMessage(mess))
                        SyncServiceBase.BroadcastErrorMessage("Keine Verbindung zum Server");
                }
            }
            catch (Exception ex)
            {
                // Errors while encoding or sending are logged at Error level and swallowed, so
                // InternalHandleAction still returns true.
                ErrorList.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
            }
        }
    }
}
