// Stand-in for Unity's MonoBehaviour: the life-cycle messages, coroutines and Invoke, run by the
// stand-in's frame loop (Engine).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForFixedUpdate : YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waiting;
        internal double until;
        internal long frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal void Awaken()
        {
            if (Engine.building || destroyed || !gameObject.activeInHierarchy) return;
            if (!awoken)
            {
                awoken = true;
                Engine.Message(this, "Awake");
            }
            if (enabled && !destroyed && gameObject.activeInHierarchy) Engine.Message(this, "OnEnable");
        }

        internal void Deactivated()
        {
            if (awoken && enabled) Engine.Message(this, "OnDisable");
            StopAllCoroutines();
        }

        internal override void DestroyComponent()
        {
            if (destroyed) return;
            // OnDestroy runs at the moment Destroy is called here; Unity delays destruction, and
            // with it OnDestroy, to the end of the current frame.
            if (awoken) Engine.Message(this, "OnDestroy");
            StopAllCoroutines();
            CancelInvoke();
            destroyed = true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            Engine.Step(c);
            return c;
        }

        // Unity stops by name only the coroutines started by name; every coroutine here is started
        // from an IEnumerator, so none answers to a name.
        public void StopCoroutine(string methodName) { }

        public void StopAllCoroutines() { Engine.coroutines.RemoveAll(c => ReferenceEquals(c.owner, this)); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { Engine.invokes.RemoveAll(i => ReferenceEquals(i.owner, this)); }
    }
}
