// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) over a stand-in device:
// the Java calls the game makes are answered by small classes below, and the device's installed
// packages are a list that the host or a test sets (empty by default).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The stand-in device.</summary>
    public static class Aparelho
    {
        public static List<string> PacotesInstalados { get; } = new List<string>();
    }

    public class AndroidJavaObject
    {
        readonly object alvo;
        internal AndroidJavaObject(object alvo) { this.alvo = alvo; }

        public T Call<T>(string methodName, params object[] args)
        {
            var m = alvo.GetType().GetMethods().First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            return Converter<T>(m.Invoke(alvo, args));
        }

        public T Get<T>(string fieldName) => Converter<T>(alvo.GetType().GetField(fieldName).GetValue(alvo));

        protected static T Converter<T>(object valor) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(valor) : (T)valor;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> { ["com.unity3d.player.UnityPlayer"] = typeof(UnityPlayer) };
        readonly Type classe;

        public AndroidJavaClass(string className) : base(null)
        {
            // Only UnityPlayer is known here; any other class name throws a plain Exception, where
            // Unity throws AndroidJavaException.
            if (!classes.TryGetValue(className, out classe)) throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        public T GetStatic<T>(string fieldName) => Converter<T>(classe.GetField(fieldName).GetValue(null));

        sealed class UnityPlayer { public static readonly Activity currentActivity = new Activity(); }
        sealed class Activity { public PackageManager getPackageManager() => new PackageManager(); }
        sealed class PackageManager
        {
            /// <summary>
            /// The flags, which on Android choose what each entry carries, are ignored here; every
            /// entry holds only packageName.
            /// </summary>
            public JavaList getInstalledPackages(int flags) => new JavaList(Aparelho.PacotesInstalados.Select(p => (object)new PackageInfo(p)).ToList());
        }
        sealed class JavaList
        {
            readonly List<object> itens;
            public JavaList(List<object> itens) { this.itens = itens; }
            public int size() => itens.Count;
            public object get(int index) => itens[index];
        }
        sealed class PackageInfo
        {
            public readonly string packageName;
            public PackageInfo(string nome) { packageName = nome; }
        }
    }
}
