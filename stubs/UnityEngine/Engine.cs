// Stand-in for UnityEngine (the Unity engine, which can't be had here): time, screen, logging,
// sound, textures, downloads and the attributes and enums the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>The clock of the stand-in: the host moves it on, and due InvokeRepeating calls run.</summary>
    public static class Time
    {
        internal class Invoke { public MonoBehaviour target; public string method; public float next, rate; }
        internal static readonly List<Invoke> invokes = new List<Invoke>();

        public static float timeSinceLevelLoad { get; private set; }

        public static void Advance(float seconds)
        {
            timeSinceLevelLoad += seconds;
            invokes.RemoveAll(i => !i.target);
            foreach (var i in invokes.ToArray())
                for (; i.next <= timeSinceLevelLoad; i.next += i.rate)
                    Messages.Invoke(i.target, i.method, new object[0]);
        }

        internal static void Reset()
        {
            timeSinceLevelLoad = 0;
            invokes.Clear();
        }
    }

    public static class Screen
    {
        public static bool showCursor { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
    public enum MasterServerEvent { RegistrationFailedGameName, RegistrationFailedGameType, RegistrationFailedNoServer, RegistrationSucceeded, HostListReceived }
    public enum NetworkConnectionError { NoError, ConnectionFailed }

    /// <summary>The sound device: what it plays is kept in played.</summary>
    public sealed class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public float spatialBlend { get; set; }
        public float maxDistance { get; set; }
        public AudioRolloffMode rolloffMode { get; set; }
        /// <summary>
        /// Nothing is heard: the clip is only added to played.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        /// <summary>The pixels as an 8-bit RGBA PNG file.</summary>
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    var p = pixels[y * width + x];
                    foreach (var v in new[] { p.r, p.g, p.b, p.a }) raw.WriteByte((byte)(Math.Clamp(v, 0, 1) * 255));
                }
            }
            var zipped = new MemoryStream();
            using (var z = new ZLibStream(zipped, CompressionLevel.Optimal, true)) raw.WriteTo(z);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            WriteInt(header, width);
            WriteInt(header, height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", zipped.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>Reads a PNG that EncodeToPNG wrote: 8-bit RGBA rows, no filter.</summary>
        public bool LoadImage(byte[] data)
        {
            // Unity's LoadImage decodes any PNG or JPG and returns false when the data can't be
            // read. This stub reads only unfiltered 8-bit RGBA rows, skips each row's filter byte
            // without applying it, and returns true whenever it does not throw.
            width = ReadInt(data, 16);
            height = ReadInt(data, 20);
            var zipped = new MemoryStream();
            for (int at = 8; at < data.Length; at += 12 + ReadInt(data, at))
                if (Encoding.ASCII.GetString(data, at + 4, 4) == "IDAT") zipped.Write(data, at + 8, ReadInt(data, at));
            zipped.Position = 0;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(zipped, CompressionMode.Decompress)) z.CopyTo(raw);
            var bytes = raw.ToArray();
            pixels = new Color[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int o = (height - 1 - y) * (width * 4 + 1) + 1 + x * 4;
                    pixels[y * width + x] = new Color(bytes[o] / 255f, bytes[o + 1] / 255f, bytes[o + 2] / 255f, bytes[o + 3] / 255f);
                }
            return true;
        }

        static int ReadInt(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

        static void WriteInt(Stream s, int v) { s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }); }

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, data.Length);
            var body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
            data.CopyTo(body, 4);
            s.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (var b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            WriteInt(s, (int)~crc);
        }
    }

    /// <summary>Downloads reach no network here: every download gives a blank placeholder texture.</summary>
    public sealed class WWW
    {
        public readonly string url;
        public WWW(string url) { this.url = url; }
        /// <summary>
        /// The download counts as finished and error-free at once, unlike Unity's WWW, which
        /// downloads over later frames and can report an error.
        /// </summary>
        public bool isDone { get { return true; } }
        public string error { get { return null; } }
        public Texture2D texture { get { return new Texture2D(8, 8); } }
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class RPC : Attribute { }
}
