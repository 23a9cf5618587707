using System;

namespace SOLRITO.Engine;

/// <summary>
/// Exception-Klasse für die SOLRITO
/// </summary>
public class SolritoException : Exception
{
  /// <summary>
  /// The message is passed unchanged to the base exception.
  /// </summary>
  public SolritoException(string mess) : base(mess)
  {
  }
}
