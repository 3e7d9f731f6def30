// Stand-in for Unity's Standard Assets image effects: only their namespace, which a script names in
// a using directive.
namespace UnityStandardAssets.ImageEffects
{
    internal static class ImageEffectsNamespace
    {
    }
}
