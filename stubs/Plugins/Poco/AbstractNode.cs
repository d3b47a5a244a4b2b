// Stand-in for Poco's SDK (UI-test automation; not its code): the node type of a UI tree dump.
namespace Poco
{
    public class AbstractNode
    {
    }
}
