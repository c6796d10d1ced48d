/*
 * Gives each node its own new session, created along with the node.
 */
namespace Nodes
{
    class Node
    {

        public Sessions.Session Session;
        public Node()
        {

            Session = new Sessions.Session();

        }
    }
}
