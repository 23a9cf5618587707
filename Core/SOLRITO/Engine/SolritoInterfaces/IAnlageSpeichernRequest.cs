namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// The request to save an installation (the services' anlageSpeichernRequest): an installation
    /// the client sends, answered with IAnlageSpeichernResponse.
    /// </summary>
    public interface IAnlageSpeichernRequest : IAnlageType
    {
    }
}
