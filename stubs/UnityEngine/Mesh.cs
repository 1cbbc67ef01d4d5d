// Stand-in for UnityEngine (the Unity engine, which can't be had here): meshes, colliders,
// renderers, materials and the other assets and components the scripts name.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public int vertexCount { get { return vertices.Length; } }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshCollider : Collider { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class LineRenderer : Renderer { }
    public class Material : Object { }
    public class TextAsset : Object { }
    public sealed class AudioClip : Object { }
    public sealed class Light : Behaviour { }
    public sealed class Camera : Behaviour { }
    public sealed class GUILayer : Behaviour { }
    public sealed class GUIText : Behaviour { }
    public sealed class GUITexture : Behaviour { }
    public sealed class ParticleSystem : Component { }
    public class ParticleEmitter : Component { }
    public sealed class ControllerColliderHit { }
    public sealed class AnimationCurve { }
    public sealed class AnimationState { }
    public enum AnimationPlayMode { Stop, Queue, Mix }
    /// <summary>
    /// Has no members here, unlike Unity's Random with its Range and value.
    /// </summary>
    public sealed class Random { }
}
