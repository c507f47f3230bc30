using UnityEngine;

/// <summary>
/// An object that can come from an ObjectPool. Destroy hands it back to its pool (after
/// ResetForPool) instead of destroying it; an object from no pool is destroyed.
/// </summary>
public class PoolableObject : MonoBehaviour
{
	/// <summary>
	/// The pool this object came from, or null.
	/// </summary>
	public ObjectPool pool;

	/// <summary>
	/// True while the object sits unused in its pool.
	/// </summary>
	public bool isPooled;

	protected virtual void Awake()
	{
	}

	/// <summary>
	/// Puts the object back to its fresh state before it goes into the pool.
	/// </summary>
	public virtual void ResetForPool()
	{
	}

	public void Destroy()
	{
		if (pool != null)
		{
			pool.PoolObject(gameObject);
		}
		else
		{
			Object.Destroy(gameObject);
		}
	}
}
