/*
 * A serializable UnityEvent that carries one string argument, so listeners can be assigned in the
 * Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using DORTATIA;
using PELDENOR;

namespace DORTATIA {
	[System.Serializable]
	public class CatalystPressedEvent : UnityEngine.Events.UnityEvent<string> { }

}
