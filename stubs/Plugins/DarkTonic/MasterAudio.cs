// Stand-in for DarkTonic's MasterAudio plug-in: only its namespace, which a script names in a
// using directive.
namespace DarkTonic.MasterAudio
{
    internal static class MasterAudioNamespace
    {
    }
}
