// Stand-in for Unity's sound, animation and image assets. Nothing is heard or drawn: each sound
// played or stopped and each animation state played is logged. A clip plays until it is stopped.
namespace UnityEngine
{
    using System;
    using System.IO;

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip sound)
        {
            isPlaying = true;
            Debug.Log("Play sound " + sound.name + " (" + name + ")");
        }

        public void Stop()
        {
            if (isPlaying)
            {
                isPlaying = false;
                Debug.Log("Stop sound (" + name + ")");
            }
        }
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
            Debug.Log("Animate " + name + ": " + stateName);
        }
    }

    public class Texture2D : Object
    {
        public byte[] bytes = new byte[0];

        public int width, height;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        /// <summary>
        /// The new sprite takes the texture's name.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { name = texture.name, texture = texture };
        }
    }

    /// <summary>
    /// Reads the bytes at a file:// address or a path; a PNG's size comes from its header.
    /// </summary>
    public class WWW : IDisposable
    {
        public Texture2D texture { get; private set; }

        /// <summary>
        /// Null after a download that worked, else why it failed; the texture is then empty.
        /// </summary>
        public string error { get; private set; }

        public WWW(string url)
        {
            string path = url.StartsWith("file://", StringComparison.Ordinal) ? new Uri(url).LocalPath : url;
            texture = new Texture2D { name = Path.GetFileNameWithoutExtension(path) };
            try
            {
                texture.bytes = File.ReadAllBytes(path);
            }
            catch (IOException e)
            {
                error = e.Message;
            }
            if (texture.bytes.Length >= 24 && texture.bytes[1] == 'P' && texture.bytes[2] == 'N' && texture.bytes[3] == 'G')
            {
                texture.width = ReadInt(texture.bytes, 16);
                texture.height = ReadInt(texture.bytes, 20);
            }
        }

        public void Dispose()
        {
        }

        private static int ReadInt(byte[] b, int at)
        {
            return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
        }
    }
}
