/*
 * Serializable record pairing a name with an untyped value.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    [Serializable]
    public class RecordValues:RecordBase
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
