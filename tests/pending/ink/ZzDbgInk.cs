using INK.Controller;
using INK.Engine;
using INK.View;
using JALVORO.Config;
using InkServiceStub;
using Xunit;
using Xunit.Abstractions;
namespace Tests;
public class ZzDbgInk(ITestOutputHelper o)
{
	[Fact]
	public void Dbg()
	{
		using var s = new InkStubServer(5298);
		Environment.SetEnvironmentVariable("INK_SERVICE_URL", s.Address);
		var c = new ControllerInk(new PlattformAdapterWinchim(), new ViewGeneratorINK());
		c.OnNotifyChange += (x, e) => o.WriteLine(e.ChangeId + " " + e.Parameter);
		var data = (DataModuleInk)c.GetViewModel(0);
		data.Firma = 31;
		var sw = System.Diagnostics.Stopwatch.StartNew();
		o.WriteLine("ensure " + data.EnsureIcoCustomer() + " " + sw.ElapsedMilliseconds + " items " + s.Items.Count);
	}
}
