// Stand-in for Unity's engine: Animator (state only: a current state whose normalizedTime grows by one per second of game time).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // Stand-in's own, set by the host as the controller would: the state entered whenever the Animator is enabled.
        public string defaultState = "";
        readonly List<string> transitions = new List<string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = "";
        // An Animator never enabled, or whose object was deactivated, reads normalizedTime 0; one whose
        // component was disabled stops where it was.
        float entered, frozen;

        // Stand-in's own: the state that SetTrigger(parameter), or SetBool(parameter, true) while false, enters
        // (without one, the state named like the parameter).
        public void AddTransition(string parameter, string toState) { transitions.Add(parameter); transitions.Add(toState); }

        void OnEnable() { bools.Clear(); Enter(defaultState, 0f); }
        void OnDisable() { frozen = gameObject.activeInHierarchy ? Elapsed() : 0f; }

        float Elapsed() => frozen >= 0 ? frozen : Mathf.Max(0f, Time.time - entered);
        // A state entered between frames (by the host's input or a scene load) starts with the next frame, as input does.
        void Enter(string name, float normalizedTime) { state = name; frozen = -1f; entered = Time.time - normalizedTime + (Engine.inFrame ? 0f : Time.deltaTime); }
        void Fire(string parameter)
        {
            int i = transitions.IndexOf(parameter);
            while (i % 2 == 1) i = transitions.IndexOf(parameter, i + 1);
            Enter(i >= 0 ? transitions[i + 1] : parameter, 0f);
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => Enter(stateName, normalizedTime);
        public void SetTrigger(string name) => Fire(name);
        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            bools[name] = value;
            if (value && !was) Fire(name);
        }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, Elapsed());
    }

    public struct AnimatorStateInfo
    {
        readonly string name;
        public float normalizedTime { get; }
        public float length => 1f;
        internal AnimatorStateInfo(string name, float normalizedTime) { this.name = name; this.normalizedTime = normalizedTime; }
        public bool IsName(string stateName) => stateName == name || stateName == "Base Layer." + name;
    }
}
