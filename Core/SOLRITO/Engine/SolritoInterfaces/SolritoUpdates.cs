/*
 * Shapes an updates reply: IResponse's success and error plus a nullable array of changed plants
 * with timestamps.
 */
using System;

#pragma warning disable 1591

namespace SOLRITO.Engine.SolritoInterfaces
{
    public interface IUpdatedAnlageType
    {
        string kehrgebiet { get; set; }
        string anlagennummer { get; set; }
        DateTime zeitpunkt { get; set; }
    }

    public interface IUpdatesResponse : IResponse
    {
        IUpdatedAnlageType[]? updated { get; }
    }
}
