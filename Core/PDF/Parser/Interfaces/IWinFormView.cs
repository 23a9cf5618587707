/*
 * Joins the form-view and parser-destination contracts and exposes the view's controller.
 */
namespace PDF.Parser.Interfaces
{
    using LorleVel;

    /// <summary>
    /// IWinFormView.
    /// </summary>
    public interface IWinFormView : IFormView, IParserDestination
    {
        ControllerBase Controller { get; }
    }
}
