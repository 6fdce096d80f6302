// Stand-in for Unity's engine (UnityEngine): the object model. Objects, components and the
// transform hierarchy, with Unity's names and signatures as the game's scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    /// <summary>
    /// Base of everything the engine owns. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        internal bool destruido;
        string nome;

        public virtual string name { get => nome; set => nome = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido, bNulo = b is null || b.destruido;
            if (aNulo || bNulo) return aNulo && bNulo;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destruido;
        public override bool Equals(object o) => o is Object u ? this == u : o is null && !this;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        /// <summary>
        /// Gives the name alone, whereas Unity's ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object obj, float t = 0f) => Motor.Destruir(obj, t);
        public static void DontDestroyOnLoad(Object target) => Motor.NaoDestruir(target);
        public static T Instantiate<T>(T original) where T : Object => Motor.Instanciar(original);
        public static T FindObjectOfType<T>() where T : Object => Motor.Ativos().SelectMany(g => g.componentes).OfType<T>().FirstOrDefault();

        internal Object Clonar() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        internal List<Component> componentes = new List<Component>();
        internal bool ativo = true;
        internal bool naoDestruir;

        public Transform transform { get; internal set; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => ativo;
        public bool activeInHierarchy => ativo && !destruido && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            var t = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            t.gameObject = this;
            transform = t;
            componentes.Add(t);
            Motor.Registrar(this);
            foreach (var tipo in components.Where(c => c != typeof(RectTransform))) AddComponent(tipo);
        }

        public void SetActive(bool value)
        {
            if (ativo == value) return;
            ativo = value;
            Motor.AtividadeMudou(this);
        }

        public bool CompareTag(string t) => tag == t;
        public T GetComponent<T>() => componentes.Where(c => !c.destruido).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => componentes.Where(c => !c.destruido).OfType<T>().ToArray();
        public Component GetComponent(Type type) => componentes.FirstOrDefault(c => !c.destruido && type.IsInstanceOfType(c));
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            componentes.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) Motor.Acordar(mb);
            return c;
        }

        /// <summary>
        /// Calls the named method, private ones too, on every script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool achou = false;
            foreach (var mb in componentes.OfType<MonoBehaviour>().ToList())
            {
                var m = Motor.Metodo(mb.GetType(), methodName, value);
                if (m == null) continue;
                achou = true;
                Motor.Chamar(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            if (!achou && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Matches the whole name only, so "Parent/Child" is not followed as a path here, as Unity
        /// follows it.
        /// </summary>
        public static GameObject Find(string name) => Motor.Ativos().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag no object uses gives null here, while Unity throws when the tag is not defined in
        /// the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Motor.Ativos().FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// Called on the copy that Instantiate makes, to give it its own state.
        /// </summary>
        internal virtual void AoCopiar() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool acordado, iniciado;

        internal override void AoCopiar() { acordado = iniciado = false; }

        public Coroutine StartCoroutine(IEnumerator routine) => Motor.IniciarRotina(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
    }

    public class Transform : Component
    {
        internal Transform pai;
        internal List<Transform> filhos = new List<Transform>();
        Quaternion rotacao = Quaternion.identity;

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Adds the parent's position alone, ignoring its rotation and scale, which Unity
            // applies to the local position.
            get => pai is null ? localPosition : pai.position + localPosition;
            set => localPosition = pai is null ? value : value - pai.position;
        }

        /// <summary>
        /// Stored normalized, as Unity does with a rotation whose components were written one by one.
        /// </summary>
        public Quaternion rotation { get => rotacao; set => rotacao = value.normalized; }

        public Transform parent { get => pai; set => SetParent(value); }
        public int childCount => filhos.Count;
        public Transform GetChild(int index) => filhos[index];
        public Transform Find(string n) => filhos.FirstOrDefault(f => f.name == n);
        /// <summary>
        /// Moves along the parent's axes, ignoring this transform's own rotation, whereas Unity's
        /// Translate moves along the object's own axes by default.
        /// </summary>
        public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            var mundo = position;
            pai?.filhos.Remove(this);
            pai = p;
            p?.filhos.Add(this);
            if (worldPositionStays) position = mundo;
        }

        internal override void AoCopiar() { filhos = new List<Transform>(); pai = null; }
    }

    public class RectTransform : Transform { }
}
