// A stand-in for the Unity engine: the namespace that mainmenu.cs imports and does not use; a namespace
// stands in a built library only through a type, so it holds this empty one.
namespace UnityEngine.SocialPlatforms
{
    static class Empty { }
}
