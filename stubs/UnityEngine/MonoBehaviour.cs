// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, its coroutines, and the frame loop that the Unity
// player runs in the real program (PlayFrame).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private static readonly List<MonoBehaviour> sStarting = new List<MonoBehaviour>();
        private static readonly List<(MonoBehaviour Owner, Stack<IEnumerator> Stack)> sRoutines = new List<(MonoBehaviour, Stack<IEnumerator>)>();

        internal void Wake()
        {
            Call("Awake");
            sStarting.Add(this);
        }

        private void Call(string pMethod)
        {
            GetType().GetMethod(pMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        // Tourne tout de suite jusqu'au premier yield, puis d'une étape à chaque image
        public void StartCoroutine(IEnumerator pRoutine)
        {
            Stack<IEnumerator> lStack = new Stack<IEnumerator>();
            lStack.Push(pRoutine);
            if (Step(lStack))
            {
                sRoutines.Add((this, lStack));
            }
        }

        // yield return null attend une image ; yield return d'un IEnumerator le fait tourner jusqu'au bout d'abord
        private static bool Step(Stack<IEnumerator> pStack)
        {
            while (pStack.Count > 0)
            {
                IEnumerator lTop = pStack.Peek();
                if (!lTop.MoveNext())
                {
                    pStack.Pop();
                }
                else if (lTop.Current is IEnumerator lInner)
                {
                    pStack.Push(lInner);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        // Joue une image : le temps avance d'1/30 s, Start est appelé sur les composants ajoutés depuis, chaque coroutine avance d'une étape
        public static void PlayFrame()
        {
            Time.time += 1f / 30f;
            MonoBehaviour[] lStarting = sStarting.ToArray();
            sStarting.Clear();
            foreach (MonoBehaviour lBehaviour in lStarting)
            {
                if (!lBehaviour.gameObject.IsDestroyed)
                {
                    lBehaviour.Call("Start");
                }
            }
            foreach ((MonoBehaviour Owner, Stack<IEnumerator> Stack) lRoutine in sRoutines.ToArray())
            {
                if (lRoutine.Owner.gameObject.IsDestroyed || !Step(lRoutine.Stack))
                {
                    sRoutines.Remove(lRoutine);
                }
            }
        }
    }
}
