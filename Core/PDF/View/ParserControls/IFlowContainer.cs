/*
 * Adds flow-break toggling and a form-visibility query to field, mandatory-tracking and naming
 * contracts for containers.
 */
namespace PDF.View.ParserControls;

using PDF.Parser.Interfaces;
using LorleVel;

public interface IFlowContainer : IParserMandatoryCollection, IParserFieldCollection, IParserField, INamedItem
{
    void EnDisableFlowBreak(IParserControl ctrl, bool visible);
    bool FormVisible();
}
