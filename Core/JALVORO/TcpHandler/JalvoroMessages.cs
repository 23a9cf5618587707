using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using LorleVel;
using MeldaVex.DBLoader;
using Unclassified.Net;

namespace JALVORO.TcpHandler
{
    public static class UnitTcpMessageConst
    {
        /// <summary>A controller action (JalvoroAction) a client sends to the server.</summary>
        public const int TCP_MENU_MESSAGE = 1;
    }

    /// <summary>
    /// An action sent over TCP: its id, the parameter as Base64 (MhFunctions.ObjectToBase64) and
    /// the parameter's type.
    /// </summary>
    [Serializable]
    public class JalvoroAction
    {
        public int ActionId { get; set; }
        public string ActionParam { get; set; }
        public string ActionType { get; set; }
    }

    public static class JalvoroConvertActionParam
    {
        public static string GetActionType(object actionParam) => actionParam?.GetType().FullName;

        public static object FromBase64(string base64)
        {
            if (string.IsNullOrEmpty(base64)) return null;
            using var stream = new MemoryStream(Convert.FromBase64String(base64));
            return new BinaryFormatter().Deserialize(stream);
        }
    }

    /// <summary>
    /// Sends messages to the server's message server: the host of the database server (this
    /// machine when the database is local), the port of the configuration (JalvoroPort).
    /// </summary>
    public class JalvoroMessageClient
    {
        private readonly string host;
        private readonly int port;

        public JalvoroMessageClient(DbController ctrl)
        {
            host = string.IsNullOrEmpty(ctrl.DevInfo?.Config.DbParams?.Server) ? "127.0.0.1" : ctrl.DevInfo.Config.DbParams.Server;
            port = (ctrl.DevInfo?.Config as IWinchimConfiguration)?.JalvoroPort ?? 0;
        }

        public bool SendMessage(WcTcpMessage message)
        {
            try
            {
                using var client = new TcpClient();
                client.Connect(host, port);
                var bytes = message.ToArray();
                client.GetStream().Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
                return false;
            }
        }
    }

    /// <summary>
    /// The server side: runs the actions the clients send (TCP_MENU_MESSAGE) on the controller and
    /// answers "OK" or "NOK".
    /// </summary>
    public class JalvoroMessageServer
    {
        private readonly ControllerBase ctrl;
        private readonly WcTcpServer server;

        public JalvoroMessageServer(ControllerBase ctrl, int port)
        {
            this.ctrl = ctrl;
            server = new WcTcpServer(null, port);
            server.OnReceivedMessage += OnReceivedMessage;
        }

        public void Start() => server.StartServer();

        public void Stop() => server.StopServer();

        private void OnReceivedMessage(object sender, WcTcpEventArgs e)
        {
            var message = WcTcpMessage.FromArray(e.Data);
            if (message?.MessId != UnitTcpMessageConst.TCP_MENU_MESSAGE) return;
            var action = (JalvoroAction)JalvoroConvertActionParam.FromBase64(message.Data);
            var ok = ctrl.HandleAction(action.ActionId, JalvoroConvertActionParam.FromBase64(action.ActionParam));
            e.Response = new WcTcpMessage { MessId = UnitTcpMessageConst.TCP_MENU_MESSAGE, Message = ok ? "OK" : "NOK" };
        }
    }
}
