// Stand-in for Unity's engine (UnityEngine): the player loop. Not a Unity API: the host (exemplo/,
// tests/) registers the scene builders here and drives the frames, the input and the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour dono;
        internal IEnumerator rotina;
        internal double ate;
        internal int quadroMinimo;
        internal bool acabou;
    }

    /// <summary>
    /// Runs the game as Unity's player would: Awake, Start, physics, Update, coroutines, timed
    /// destroys and scene loads, one frame of 1/60 s at a time.
    /// </summary>
    public static class Motor
    {
        public const float Quadro = 1f / 60f;

        static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly Dictionary<string, Action> cenas = new Dictionary<string, Action>();
        static readonly List<Coroutine> rotinas = new List<Coroutine>();
        static readonly List<(Object obj, double quando)> destruicoes = new List<(Object, double)>();
        static List<Action> agendados = new List<Action>();
        static string cenaPendente;
        static bool construindo;

        internal static string cenaAtiva = "";
        internal static int quadro;
        internal static double tempo;

        /// <summary>Per-frame hook for libraries that animate with the engine (DOTween).</summary>
        internal static event Action AoQuadro;

        /// <summary>Errors logged by the game (exceptions in its scripts included).</summary>
        public static List<string> Erros { get; } = new List<string>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool Encerrado { get; internal set; }

        public static void RegistrarCena(string nome, Action construir) => cenas[nome] = construir;

        /// <summary>The root objects of the loaded scene(s), in creation order.</summary>
        public static IEnumerable<GameObject> Raizes => objetos.Where(g => g.transform.parent is null).ToList();

        /// <summary>Empties the world: objects, prefs, clock, input and the services' state.</summary>
        public static void Reiniciar()
        {
            foreach (var g in Raizes) DestruirAgora(g);
            rotinas.Clear(); destruicoes.Clear(); agendados.Clear(); Erros.Clear();
            cenaPendente = null; cenaAtiva = ""; quadro = 0; tempo = 0; Encerrado = false;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            Input.Limpar();
            AudioListener.volume = 1f;
            Aparelho.PacotesInstalados.Clear();
            AoReiniciar?.Invoke();
        }

        internal static event Action AoReiniciar;

        /// <summary>Runs n frames.</summary>
        public static void Avancar(int quadros = 1)
        {
            for (int i = 0; i < quadros && !Encerrado; i++) Passo();
        }

        /// <summary>Runs the frames of that many seconds.</summary>
        public static void Esperar(float segundos) => Avancar((int)Math.Round(segundos / Quadro));

        /// <summary>Runs an action on the next frame, as a service's answer arrives.</summary>
        internal static void Agendar(Action acao) => agendados.Add(acao);

        /// <summary>
        /// Only Awake, Start and Update are sent to scripts here; FixedUpdate, LateUpdate,
        /// OnEnable, OnDisable and OnDestroy, which Unity calls, never run.
        /// </summary>
        static void Passo()
        {
            quadro++;
            Time.deltaTime = Quadro * Time.timeScale;
            tempo += Time.deltaTime;

            var chegados = agendados;
            agendados = new List<Action>();
            foreach (var a in chegados) Proteger(a);

            foreach (var mb in Scripts().Where(s => !s.iniciado && s.acordado && s.isActiveAndEnabled))
            {
                mb.iniciado = true;
                Invocar(mb, "Start");
            }

            // Only dynamic bodies move, by their velocity alone and once per frame, with no
            // gravity and no collisions, whereas Unity also pulls dynamic bodies down by gravity
            // and moves kinematic bodies by their velocity.
            foreach (var rb in Ativos().SelectMany(g => g.componentes).OfType<Rigidbody2D>().ToList())
                if (rb.bodyType == RigidbodyType2D.Dynamic)
                    rb.transform.position += (Vector3)(rb.velocity * Time.deltaTime);

            foreach (var mb in Scripts().Where(s => s.iniciado))
                if (mb.isActiveAndEnabled) Invocar(mb, "Update");

            if (AoQuadro != null) Proteger(AoQuadro);

            foreach (var c in rotinas.ToList()) if (Pronta(c)) Continuar(c);
            rotinas.RemoveAll(c => c.acabou);

            foreach (var d in destruicoes.Where(d => tempo >= d.quando - 1e-6).ToList())
            {
                destruicoes.Remove(d);
                Destruir(d.obj, 0f);
            }

            Input.FimDoQuadro();
            if (cenaPendente != null) CarregarAgora();
        }

        // Scene loading -----------------------------------------------------------------------

        internal static void PedirCena(string nome)
        {
            if (!cenas.ContainsKey(nome))
            {
                Debug.LogError("Scene '" + nome + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            cenaPendente = nome;
        }

        static void CarregarAgora()
        {
            string nome = cenaPendente;
            cenaPendente = null;
            foreach (var g in Raizes.Where(g => !g.naoDestruir)) DestruirAgora(g);
            destruicoes.RemoveAll(d => !d.obj);
            cenaAtiva = nome;
            construindo = true;
            try { cenas[nome](); }
            finally { construindo = false; }
            foreach (var g in Raizes) AcordarArvore(g);
        }

        // Objects -----------------------------------------------------------------------------

        internal static void Registrar(GameObject g) => objetos.Add(g);

        internal static IEnumerable<GameObject> Ativos() => objetos.Where(g => g.activeInHierarchy).ToList();

        static List<MonoBehaviour> Scripts() => Ativos().SelectMany(g => g.componentes).OfType<MonoBehaviour>().ToList();

        internal static void NaoDestruir(Object alvo)
        {
            var g = alvo as GameObject ?? (alvo as Component)?.gameObject;
            if (g) g.naoDestruir = true;
        }

        internal static void Destruir(Object obj, float t)
        {
            if (!obj) return;
            if (t > 0f) { destruicoes.Add((obj, tempo + t)); return; }
            // With no delay the object is destroyed at once and compares equal to null right after
            // the call, whereas Unity destroys it only after the current Update loop.
            if (obj is GameObject g) DestruirAgora(g);
            else if (obj is Component c) { c.destruido = true; c.gameObject.componentes.Remove(c); }
            else obj.destruido = true;
        }

        static void DestruirAgora(GameObject g)
        {
            foreach (var f in g.transform.filhos.ToList()) DestruirAgora(f.gameObject);
            g.transform.SetParent(null, false);
            g.destruido = true;
            foreach (var c in g.componentes) c.destruido = true;
            objetos.Remove(g);
            PararRotinas();
        }

        internal static void AtividadeMudou(GameObject g)
        {
            if (g.activeInHierarchy) { if (!construindo) AcordarArvore(g); }
            else PararRotinas();
        }

        static void AcordarArvore(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (var mb in g.componentes.OfType<MonoBehaviour>().ToList()) Acordar(mb);
            foreach (var f in g.transform.filhos.ToList()) AcordarArvore(f.gameObject);
        }

        internal static void Acordar(MonoBehaviour mb)
        {
            if (construindo || mb.acordado) return;
            mb.acordado = true;
            Invocar(mb, "Awake");
        }

        /// <summary>
        /// Copies the object with its children and components; references that point inside the
        /// original point at the copy.
        /// </summary>
        internal static T Instanciar<T>(T original) where T : Object
        {
            var origem = original as GameObject ?? (original as Component).gameObject;
            var mapa = new Dictionary<Object, Object>();
            var copia = Copiar(origem, mapa);
            copia.transform.position = origem.transform.position;
            // Only a field whose own value is an engine object is pointed at the copy; references
            // inside arrays or lists keep pointing into the original, which Unity remaps too when
            // they are serialized.
            foreach (var c in mapa.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && mapa.TryGetValue(o, out var novo)) f.SetValue(c, novo);
            if (!construindo) AcordarArvore(copia);
            return (T)mapa[original];
        }

        static GameObject Copiar(GameObject o, Dictionary<Object, Object> mapa)
        {
            // The copy keeps the original's name, whereas Unity names it with "(Clone)" added.
            var c = new GameObject(o.name) { tag = o.tag, layer = o.layer, ativo = o.ativo };
            c.componentes.Clear();
            mapa[o] = c;
            foreach (var comp in o.componentes)
            {
                // MemberwiseClone copies every field, private and unserialized ones too, and a
                // list or other reference a field holds stays shared with the original unless
                // AoCopiar replaces it; Unity's Instantiate copies only serialized fields.
                var k = (Component)comp.Clonar();
                k.AoCopiar();
                k.gameObject = c;
                c.componentes.Add(k);
                mapa[comp] = k;
                if (k is Transform t) c.transform = t;
            }
            foreach (var f in o.transform.filhos) Copiar(f.gameObject, mapa).transform.SetParent(c.transform, false);
            return c;
        }

        // Script calls ------------------------------------------------------------------------

        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

        static void Invocar(MonoBehaviour mb, string nome)
        {
            var chave = (mb.GetType(), nome);
            if (!metodos.TryGetValue(chave, out var m))
                metodos[chave] = m = mb.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null) Chamar(mb, m, null);
        }

        /// <summary>The method of that name taking no argument or one that fits the value.</summary>
        internal static MethodInfo Metodo(Type tipo, string nome, object valor)
        {
            for (var t = tipo; t != null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != nome) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0 || ps.Length == 1 && (valor == null || ps[0].ParameterType.IsInstanceOfType(valor))) return m;
                }
            return null;
        }

        /// <summary>Calls a script as Unity does: an exception is logged and the game goes on.</summary>
        public static object Chamar(object alvo, MethodInfo m, object[] args)
        {
            try { return m.Invoke(alvo, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        static void Proteger(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // Coroutines --------------------------------------------------------------------------

        internal static Coroutine IniciarRotina(MonoBehaviour dono, IEnumerator rotina)
        {
            if (!dono.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + dono.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { dono = dono, rotina = rotina };
            Continuar(c);
            if (!c.acabou) rotinas.Add(c);
            return c;
        }

        static bool Pronta(Coroutine c)
        {
            if (c.acabou) return false;
            if (!c.dono || !c.dono.gameObject.activeInHierarchy) { c.acabou = true; return false; }
            return quadro >= c.quadroMinimo && tempo >= c.ate - 1e-6;
        }

        static void Continuar(Coroutine c)
        {
            bool segue;
            try { segue = c.rotina.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); segue = false; }
            if (!segue) { c.acabou = true; return; }
            c.quadroMinimo = quadro + 1;
            // Only WaitForSeconds is waited on; any other yielded value, a Coroutine included,
            // resumes on the next frame, whereas Unity waits for a yielded Coroutine to finish.
            c.ate = c.rotina.Current is WaitForSeconds w ? tempo + w.segundos : 0;
        }

        static void PararRotinas()
        {
            foreach (var c in rotinas)
                if (!c.dono || !c.dono.gameObject.activeInHierarchy) c.acabou = true;
        }
    }
}
