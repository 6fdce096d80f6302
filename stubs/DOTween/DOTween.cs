// Stand-in for the DOTween tweening library (DG.Tweening): Init, Transform.DOLocalMove and
// SetDelay, as MoverPainelComNome calls them. Tweens move localPosition over scaled time with
// DOTween's default ease (OutQuad), driven by the engine stand-in's frames.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public class Tween
    {
        internal float atraso, duracao, decorrido;
        internal Transform alvo;
        internal Vector3 inicio, fim;
        internal bool comecou;

        /// <summary>Advances the tween; false once it has finished or its target is gone.</summary>
        internal bool Avancar(float dt)
        {
            if (!alvo) return false;
            decorrido += dt;
            if (decorrido < atraso) return true;
            if (!comecou) { comecou = true; inicio = alvo.localPosition; }
            float t = duracao <= 0 ? 1 : System.Math.Min(1f, (decorrido - atraso) / duracao);
            alvo.localPosition = Vector3.Lerp(inicio, fim, t * (2 - t));
            return t < 1;
        }
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> ativos = new List<Tween>();

        static DOTween()
        {
            Motor.AoQuadro += () => ativos.RemoveAll(t => !t.Avancar(Time.deltaTime));
            Motor.AoReiniciar += ativos.Clear;
        }

        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null) { }

        internal static Tweener Iniciar(Tweener t) { ativos.Add(t); return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
            => DOTween.Iniciar(new Tweener { alvo = target, fim = endValue, duracao = duration });
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.atraso = delay; return t; }
    }
}
