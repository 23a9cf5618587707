/*
 * Exception that carries a caller-defined Type string alongside its message.
 */
using System;

namespace LorleVel
{

    public class BefundException : Exception
    {
        public BefundException(string type, string message) : base(message)
        {
            Type = type;
        }

        public string Type { get; set; }
    }
}
