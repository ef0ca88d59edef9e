// Stand-in for Unity's AI, UI and Purchasing namespaces.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed;
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.Purchasing { }
