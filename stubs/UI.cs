// A plain stand-in for Unity's UI, scene loading and TextMeshPro, as the scripts call them. Not Unity's code.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        public float value, minValue, maxValue;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Registers how the host builds a scene.
        public static void Add(string name, Action build) => Engine.scenes[name] = build;

        // The scene replaces the current one at the end of the frame.
        public static void LoadScene(string name) => Engine.nextScene = name;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
    }
}
