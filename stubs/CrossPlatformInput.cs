// Stand-in for the cross-platform input of Unity's standard assets: on a desktop it hands on to Input.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static bool GetButtonDown(string name) => UnityEngine.Input.GetButtonDown(name);
    }
}
