/*
 * Extends the loader with a DbParams lookup by numeric archive id.
 */
using System;
using LorleVel;

namespace MeldaVex.DBLoader;
public interface IDbLoaderWinchim : IDbLoaderAnwender
{
  DbParams GetArchivLogin(Int32 archivId);
}
