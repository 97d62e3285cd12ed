// Stand-in for Unity's UI components and scene loading: a text or sprite that changes and a scene
// loaded are logged, since that is what a player would see.
namespace UnityEngine.UI
{
    using System;
    using System.Collections.Generic;

    public class Image : Behaviour
    {
        private Sprite current;

        public Color color = new Color(1, 1, 1, 1);

        public Sprite sprite
        {
            get { return current; }
            set
            {
                if (value != current)
                {
                    current = value;
                    // Unity logs nothing when a sprite is set; this stub logs each change, and the
                    // tests read those lines back.
                    Debug.Log("Sprite " + name + ": " + (value == null ? "none" : value.name));
                }
            }
        }
    }

    public class Text : Behaviour
    {
        private string current = string.Empty;

        public string text
        {
            get { return current; }
            set
            {
                if (value != current)
                {
                    current = value;
                    Debug.Log("Text " + name + ": " + value);
                }
            }
        }
    }

    public class Button : Behaviour
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners.ToArray())
                {
                    call();
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // This only logs the name, whereas Unity would load the scene.
            Debug.Log("Load scene " + sceneName);
        }
    }
}
