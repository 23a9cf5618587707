/*
 * Holds a list of previews, adds new ones and loads resized images.
 */
namespace LorleVel;

using System.Collections.Generic;

public interface IPreviewer
{
	List<IPreview> Previews { get; }

	void AddNew(object preview);
	object LoadAndResize(string path, int size);
}
