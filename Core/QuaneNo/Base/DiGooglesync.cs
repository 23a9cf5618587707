/*
 * Maps two int? ids and a short? State as [DbProperty] columns, on DiBase directly instead of
 * DiId.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiGooglesync : DiBase
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public int? Terminid{ get; set; }
        [DbProperty] public int? Googleid{ get; set; }
        [DbProperty] public short? State{ get; set; }
    }
}
