// A stand-in for the Unity engine: the keys, the gyroscope and the screen of the device.
namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public static class Input
    {
        /// The key that went down in this frame; None once the frame is over.
        public static KeyCode keyDown;
        public static readonly Gyroscope gyro = new Gyroscope();

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
    }

    public class Gyroscope
    {
        public bool enabled;
    }

    public static class SystemInfo
    {
        public static bool supportsGyroscope;
    }

    public static class Screen
    {
        /// <summary>
        /// Writable here; read-only in Unity.
        /// </summary>
        public static int width, height;
    }
}
