// Stand-in for Unity Ads (UnityEngine.Advertisements): the types LuaGenConfig names, empty
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }

    public class MetaData
    {
    }

    public enum PlacementState
    {
    }

    public class ShowOptions
    {
    }

    public enum ShowResult
    {
    }
}
