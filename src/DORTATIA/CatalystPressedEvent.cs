using System;
using Phoenix;
using PlayMaker;
using UnityEngine;
using UnityEngine.EventSystems;
using MaterialUI;
using DORTATIA;
using DORTATIA.Factory;
using PELDENOR;
using CombatServer;

namespace DORTATIA {
	/// <summary>
	/// A non-generic subclass lets Unity serialize the event and show it in the inspector.
	/// </summary>
	[System.Serializable]
	public class CatalystPressedEvent : UnityEngine.Events.UnityEvent<string> { }

}
