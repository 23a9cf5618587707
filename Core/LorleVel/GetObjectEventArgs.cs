/*
 * Event data with a fixed Name and optional Id; Value is the only member settable after
 * construction, for example by a handler.
 */
using System;

namespace LorleVel
{
    public class GetObjectEventArgs : EventArgs
    {
        #region Constructors

        public GetObjectEventArgs(string name, int? id)
        {
            Name = name;
            Id = id;
        }

        #endregion

        #region Properties

        public string Name { get; }
        public int? Id { get; }
        public object Value { get; set; }

        #endregion
    }
}
