/*
 * Application exception that carries only a message.
 */
using System;

namespace LorleVel
{
    [Serializable]
    public class MhException : ApplicationException
    {
        public MhException(string message)
            : base(message)
        {
        }
    }
}
