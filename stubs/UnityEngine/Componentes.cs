// Stand-in for Unity's engine (UnityEngine): the built-in components the game's scripts use.
// Nothing is drawn; physics is plain (dynamic bodies move by their velocity, OverlapCircle tests
// box colliders), as the stand-in's README says.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main => Motor.Ativos().Where(g => g.CompareTag("MainCamera")).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>A 2D screen that shows world units one to one.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }
    }

    public sealed class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite();
    }

    public sealed class Material : Object
    {
        readonly Dictionary<string, Vector2> deslocamentos = new Dictionary<string, Vector2>();
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public void SetTextureOffset(string name, Vector2 value) => deslocamentos[name] = value;
        public Vector2 GetTextureOffset(string name) => deslocamentos.TryGetValue(name, out var v) ? v : Vector2.zero;
    }

    public class Renderer : Component
    {
        Material material_;
        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material { get => material_ ??= new Material { name = name }; set => material_ = value; }
        internal override void AoCopiar() => material_ = null;
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public sealed class LineRenderer : Renderer
    {
        List<Vector3> posicoes = new List<Vector3>();
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        public int positionCount
        {
            get => posicoes.Count;
            set
            {
                while (posicoes.Count < value) posicoes.Add(Vector3.zero);
                if (posicoes.Count > value) posicoes.RemoveRange(value, posicoes.Count - value);
            }
        }

        public void SetPosition(int index, Vector3 position) => posicoes[index] = position;
        internal override void AoCopiar() { base.AoCopiar(); posicoes = new List<Vector3>(posicoes); }
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public sealed class Rigidbody2D : Component
    {
        RigidbodyType2D tipo;
        public Vector2 velocity { get; set; }

        /// <summary>A static body does not move, and loses its velocity.</summary>
        public RigidbodyType2D bodyType
        {
            get => tipo;
            set { tipo = value; if (value == RigidbodyType2D.Static) velocity = Vector2.zero; }
        }

        /// <summary>A force over one physics step, on a body of mass 1.</summary>
        public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public sealed class EdgeCollider2D : Collider2D
    {
        Vector2[] pontos = { Vector2.zero, Vector2.zero };
        public Vector2[] points { get => (Vector2[])pontos.Clone(); set => pontos = (Vector2[])value.Clone(); }
        public int pointCount => pontos.Length;
    }

    /// <summary>What the host hands to OnCollisionEnter2D: the other object.</summary>
    public sealed class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public static class Physics2D
    {
        /// <summary>The first active box collider on the mask's layers that the circle touches.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var g in Motor.Ativos())
            {
                if ((layerMask & (1 << g.layer)) == 0) continue;
                foreach (var b in g.componentes.OfType<BoxCollider2D>())
                {
                    var centro = (Vector2)g.transform.position + b.offset;
                    float dx = System.Math.Max(System.Math.Abs(point.x - centro.x) - b.size.x / 2, 0);
                    float dy = System.Math.Max(System.Math.Abs(point.y - centro.y) - b.size.y / 2, 0);
                    if (dx * dx + dy * dy <= radius * radius) return b;
                }
            }
            return null;
        }
    }
}
