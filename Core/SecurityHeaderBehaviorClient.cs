/*
 * A WCF client endpoint behavior registers an inspector that adds a SoapSecurityHeader with the
 * stored username and password to each outgoing request. The behavior must be on the endpoint
 * before the channel opens.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using SOLRITO.Engine;
using Message = System.ServiceModel.Channels.Message;

public class SecurityHeaderBehavior : IEndpointBehavior
{
    private readonly string mUsername;
    private readonly string mPassword;

    public SecurityHeaderBehavior(string username, string password)
    {
        mUsername = username;
        mPassword = password;
    }

    public void ApplyClientBehavior(
        ServiceEndpoint endpoint,
        ClientRuntime clientRuntime)
    {
        // Only the client side is wired; the other IEndpointBehavior members are no-ops, so
        // dispatching, binding and validation stay unchanged.
        clientRuntime.ClientMessageInspectors.Add(
            new SecurityHeaderInspector(mUsername, mPassword));
    }

    public void AddBindingParameters(ServiceEndpoint e,
        BindingParameterCollection b) { }

    public void ApplyDispatchBehavior(ServiceEndpoint e,
        EndpointDispatcher d) { }

    public void Validate(ServiceEndpoint endpoint) { }
}


public class SecurityHeaderInspector : IClientMessageInspector
{
    private readonly string mUsername;
    private readonly string mPassword;


    public SecurityHeaderInspector(string username, string password)
    {
        mUsername = username;
        mPassword = password;
    }

    public object BeforeSendRequest(ref Message request, IClientChannel channel)
    {
        // The header is added to each request sent through the channel.
        request.Headers.Add(new SoapSecurityHeader(mUsername, mPassword));
        // Returning null gives AfterReceiveReply no correlation state, and that method leaves
        // replies unchanged.
        return null;
    }

    public void AfterReceiveReply(ref Message reply, object correlationState) { }
}
