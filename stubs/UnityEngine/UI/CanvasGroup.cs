// Stand-in for Unity's CanvasGroup (namespace UnityEngine): the alpha and ignoreParentGroups a UI
// group keeps; nothing is drawn.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool ignoreParentGroups;
    }
}
