// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): the types LuaGenConfig names, empty
namespace UnityEngine
{
    public static class Social
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }

    public interface IUserProfile
    {
    }

    public interface ILocalUser : IUserProfile
    {
    }

    public interface IAchievement
    {
    }

    public interface IAchievementDescription
    {
    }

    public interface IScore
    {
    }
}
