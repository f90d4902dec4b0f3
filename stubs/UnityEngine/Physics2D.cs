// Stand-in for Unity's 2D physics pieces that the scripts read: a collider's bounds, layers. No simulation.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, extents;

        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
    }

    public class Collider2D : Behaviour
    {
        public Bounds bounds;
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName) => layerName == "Default" ? 0 : -1;
    }

    public static class Physics2D
    {
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
    }
}
