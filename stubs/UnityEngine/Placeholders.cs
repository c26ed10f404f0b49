// Stand-in for Unity namespaces the scripts import but use nothing from (UnityEngine.SceneManagement,
// UnityEngine.Networking, UnityEngine.SocialPlatforms): one empty type each so the usings compile.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { }
}
