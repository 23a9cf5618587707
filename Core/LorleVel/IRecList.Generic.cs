/*
 * A non-generic list that can load its own contents and report success.
 */
using System.Collections;
namespace LorleVel;

public interface IRecList : IList
{
	
	bool Load();

}
