// Stand-in for the Firebase Unity SDK: FirebaseAnalytics.LogEvent writes the event to the engine
// log; Firebase and Firebase.Messaging get one empty type each so their usings compile.
namespace Firebase
{
    public class FirebaseApp { }
}

namespace Firebase.Messaging
{
    public static class FirebaseMessaging { }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        /// <summary>Writes "Analytics: name parameterName=parameterValue" through Debug.Log.</summary>
        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            UnityEngine.Debug.Log("Analytics: " + name + " " + parameterName + "=" + parameterValue);
        }
    }
}
