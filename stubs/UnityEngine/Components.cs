// Stand-in for the Unity engine: components and assets that keep what they were told; nothing is drawn or heard.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        string state = "";
        /// <summary>
        /// The state changes at once and the duration is ignored, where Unity blends over that
        /// time.
        /// </summary>
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { name = state }; }
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string name) { return this.name == name; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true after Play, where Unity clears it when a clip that does not loop
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleRenderer : Component { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public Rect rect = new Rect(0, 0, 1, 1);
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        Material own;
        /// <summary>The renderer's own material, made on first use.</summary>
        public Material material { get { return own ?? (own = new Material()); } }
        internal override void Cloned() { own = own == null ? null : new Material { mainTexture = own.mainTexture }; }
    }

    public class CharacterJoint : Component { }

    public class TextMesh : Component { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class TerrainData : Object { }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;
    }
}
