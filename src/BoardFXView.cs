/*
 * Pooled board visual effect driven by an optional PlayMaker FSM. Each FX method writes its inputs
 * into FSM variables, dispatches a named event, and returns the resulting enumerator for the
 * caller to run. Kill sends a kill event at most once per use. ResetForPool restarts the FSM,
 * stops and rewinds child particles, resets rotation, and clears the killed flag so the object can
 * be reused.
 */
using System.Collections;
using UnityEngine;

public class BoardFXView : PoolableObject, GemVFX
{
	private PlayMakerFSM _fsm;
	private bool killed;
	private bool hasFSM = true;

	public System.Collections.Generic.List<BoardFXView> siblings;

	public string vfxType { get; set; }

	/// <summary>
	/// Looks the FSM up lazily on first read. If none is found, hasFSM records that, so later reads
	/// skip the component search.
	/// </summary>
	public PlayMakerFSM fsm
	{
		get
		{
			if (_fsm == null && hasFSM)
			{
				_fsm = this.GetComponent<PlayMakerFSM>();
				if (_fsm == null) 
				{
					hasFSM = false;
				}
            }

			return _fsm;
		}
	}
	
	/// <summary>
	/// Returns null when there is no FSM, so callers must handle a null enumerator. The size is the
	/// multiplier plus two; for example, a multiplier of 1 gives a size of 3.
	/// </summary>
	public IEnumerator HeroMatchFX( Vector3 tileLocation, Vector3 targetLocation, Vector3 inflection1, Vector3 inflection2, int matchLength = 3, float multiplier = 1f )
	{
		if (fsm == null)
		{
			return null;
		}
		
		fsm.SetFsmVar( "source", tileLocation );
		fsm.SetFsmVar( "target", targetLocation );
		fsm.SetFsmVar( "inflection1", inflection1 );
		fsm.SetFsmVar( "inflection2", inflection2 );
		fsm.SetFsmVar( "size", multiplier + 2f);
		fsm.SetFsmVar( "multiplier", multiplier );

		return this.DispatchBridgedEvent(fsm, "HeroMatch");
	}

	public IEnumerator CriticalStrikeFX( Vector3 tileLocation )
	{
		if (fsm == null)
		{
			return null;
		}
		
		fsm.SetFsmVar( "source", tileLocation );

		return this.DispatchBridgedEvent(fsm, "CriticalStrike");
	}

	public IEnumerator LockFX( GameObject fxRoot, GameObject tileProxy )
	{
		if (fsm == null)
		{
			return null;
		}
		
		// Passes the object of the first Renderer found under the tile proxy, not the proxy
		// itself.
		fsm.SetFsmVar( "tile", tileProxy.GetComponentInChildren<Renderer>().gameObject);
		fsm.SetFsmVar( "fxroot", fxRoot );
		
		return this.DispatchBridgedEvent(fsm, "Lock");
	}

	/// <summary>
	/// Does nothing while the object sits in the pool. After the first call it also does nothing
	/// until ResetForPool clears the killed flag.
	/// </summary>
	public void Kill()
	{
		if (isPooled) return;
		
		if (killed) return;
		killed = true;
		
		if (fsm != null)
		{
			fsm.Fsm.Event("Kill");
		}
	}

	public override void ResetForPool()
	{
		if (fsm != null)
		{
			Util.RestartFSM(fsm);
		}

		// stop any child particle systems
		foreach (ParticleSystem particles in GetComponentsInChildren<ParticleSystem>())
		{
			particles.Stop();
			particles.time = 0f;
		}

		this.transform.rotation = Quaternion.identity;
		killed = false;
	}
}
