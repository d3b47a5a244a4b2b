/*
 * Describes a source of a root node, a hierarchy dictionary and a port size list.
 */
using System.Collections.Generic;

namespace Poco {
	public interface IDumper {
		AbstractNode getRoot ();

		Dictionary<string, object> dumpHierarchy ();

		List<float> getPortSize ();
	}
}
