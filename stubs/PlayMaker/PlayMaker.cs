// Stand-in for PlayMaker (PlayMakerFSM, HutongGames.PlayMaker.Fsm and its variables): keeps the variables and the events sent to it; no state machine runs.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class NamedVariable
    {
        public string Name { get; set; }
        public abstract object RawValue { get; set; }
    }

    public class FsmBool : NamedVariable
    {
        public bool Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = (bool)value; } }
    }
    public class FsmFloat : NamedVariable
    {
        public float Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = Convert.ToSingle(value); } }
    }
    public class FsmInt : NamedVariable
    {
        public int Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = Convert.ToInt32(value); } }
    }
    public class FsmString : NamedVariable
    {
        public string Value { get; set; } = "";
        public override object RawValue { get { return Value; } set { Value = (string)value; } }
    }
    public class FsmGameObject : NamedVariable
    {
        public GameObject Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = (GameObject)value; } }
    }
    public class FsmVector3 : NamedVariable
    {
        public Vector3 Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = (Vector3)value; } }
    }
    public class FsmObject : NamedVariable
    {
        public object Value { get; set; }
        public override object RawValue { get { return Value; } set { Value = value; } }
    }

    public class FsmVariables
    {
        internal readonly Dictionary<string, NamedVariable> byName = new Dictionary<string, NamedVariable>();
        public NamedVariable GetVariable(string name) { return byName.TryGetValue(name, out var v) ? v : null; }
        public FsmFloat GetFsmFloat(string name) { return Get<FsmFloat>(name); }
        // A variable the (missing) FSM asset does not hold is made on first use.
        internal T Get<T>(string name) where T : NamedVariable, new()
        {
            if (byName.TryGetValue(name, out var v) && v is T t) return t;
            t = new T { Name = name };
            byName[name] = t;
            return t;
        }
    }

    public class Fsm
    {
        readonly List<string> events = new List<string>();
        public FsmVariables Variables { get; } = new FsmVariables();
        public string LastEventName { get { return events.Count > 0 ? events[events.Count - 1] : null; } }
        public void Event(string fsmEventName) { events.Add(fsmEventName); }
    }
}

public class PlayMakerFSM : MonoBehaviour
{
    readonly HutongGames.PlayMaker.Fsm fsm = new HutongGames.PlayMaker.Fsm();
    public HutongGames.PlayMaker.Fsm Fsm { get { return fsm; } }
    public HutongGames.PlayMaker.FsmVariables FsmVariables { get { return fsm.Variables; } }
    public void SendEvent(string eventName) { fsm.Event(eventName); }

    // Ties a field to the FSM variable of that name: the field then holds the FSM's variable.
    public void BindFsmVar(ref HutongGames.PlayMaker.FsmBool variable, string name) { variable = Bind(variable, name); }
    public void BindFsmVar(ref HutongGames.PlayMaker.FsmInt variable, string name) { variable = Bind(variable, name); }
    public void BindFsmVar(ref HutongGames.PlayMaker.FsmFloat variable, string name) { variable = Bind(variable, name); }
    public void BindFsmVar(ref HutongGames.PlayMaker.FsmString variable, string name) { variable = Bind(variable, name); }
    public void BindFsmVar(ref HutongGames.PlayMaker.FsmGameObject variable, string name) { variable = Bind(variable, name); }

    T Bind<T>(T variable, string name) where T : HutongGames.PlayMaker.NamedVariable, new()
    {
        var existing = fsm.Variables.GetVariable(name) as T;
        if (existing != null) return existing;
        var v = variable ?? new T();
        v.Name = name;
        fsm.Variables.byName[name] = v;
        return v;
    }

    // Sets the FSM variable of that name, made with the value's kind if the FSM lacks it.
    public void SetFsmVar(string name, object value)
    {
        var vars = fsm.Variables;
        HutongGames.PlayMaker.NamedVariable v;
        switch (value)
        {
            case bool _: v = vars.Get<HutongGames.PlayMaker.FsmBool>(name); break;
            case int _: v = vars.Get<HutongGames.PlayMaker.FsmInt>(name); break;
            case float _: v = vars.Get<HutongGames.PlayMaker.FsmFloat>(name); break;
            case string _: v = vars.Get<HutongGames.PlayMaker.FsmString>(name); break;
            case GameObject _: v = vars.Get<HutongGames.PlayMaker.FsmGameObject>(name); break;
            case Vector3 _: v = vars.Get<HutongGames.PlayMaker.FsmVector3>(name); break;
            case Vector2 v2: v = vars.Get<HutongGames.PlayMaker.FsmVector3>(name); value = (Vector3)v2; break;
            default: v = vars.Get<HutongGames.PlayMaker.FsmObject>(name); break;
        }
        v.RawValue = value;
    }
}
