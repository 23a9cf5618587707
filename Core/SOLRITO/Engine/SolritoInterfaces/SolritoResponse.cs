using RalbeDor;

namespace SOLRITO.Engine.SolritoInterfaces
{
#pragma warning restore 1591

    /// <summary>
    /// Basis-Response
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// Erfolg
        /// </summary>
        bool success { get; }

        /// <summary>
        /// Fehler
        /// </summary>
        IErrorType error { get; }
    }

    /// <summary>
    /// ErrorType
    /// </summary>
    public interface IErrorType
    {
        /// <summary>
        /// Fehler-Code
        /// </summary>
        string code { get; set; }

        /// <summary>
        /// Fehler-Beschreibung
        /// </summary>
        string description { get; set; }

        /// <summary>
        /// Details
        /// </summary>
        string? details { get; set; }
    }
}
