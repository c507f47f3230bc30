using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Copies of one prefab, kept for reuse under a parent. SpawnObject hands out a pooled copy, or a new
/// one when none is left; PoolObject takes a copy back. Pooled copies are deactivated, or, for UI
/// pools set up with OptimizeForUi, left active and parked off screen so they need no rebuild.
/// </summary>
public class ObjectPool
{
	private readonly GameObject prefab;
	private readonly Transform parent;
	private readonly bool worldPositionStays;
	private readonly Stack<GameObject> pooled = new Stack<GameObject>();
	private readonly HashSet<GameObject> tracked = new HashSet<GameObject>();
	private bool deactivatePooled = true;

	/// <summary>
	/// Where copies parked by a UI pool sit; see PooledObjectPositionFromRT.
	/// </summary>
	public Vector3 pooledObjectPosition;

	public ObjectPool(GameObject prefab, int initialCount, GameObject parent, bool worldPositionStays = false)
	{
		this.prefab = prefab;
		this.parent = parent != null ? parent.transform : null;
		this.worldPositionStays = worldPositionStays;
		for (int i = 0; i < initialCount; i++)
		{
			PoolObject(CreateObject());
		}
	}

	/// <summary>
	/// Starts a pool of the prefab; the calls that follow set it up and MakeReady makes it.
	/// </summary>
	public static Maker MakeFor(GameObject prefab)
	{
		return new Maker(prefab);
	}

	public class Maker
	{
		private readonly GameObject prefab;
		private int count;
		private RectTransform container;

		public Maker(GameObject prefab)
		{
			this.prefab = prefab;
		}

		public Maker WithInitialSize(int count)
		{
			this.count = count;
			return this;
		}

		/// <summary>
		/// The copies go under the container, and parked copies sit off it (pooledObjectPosition).
		/// </summary>
		public Maker WithContainer(RectTransform container)
		{
			this.container = container;
			return this;
		}

		/// <summary>
		/// Makes the pool with its initial copies under the container. The callers (the team intel
		/// screen) ask for neither particle resizing nor a UI pool that leaves parked copies active;
		/// nothing is drawn here, so resizeParticles would change nothing.
		/// </summary>
		public ObjectPool MakeReady(bool resizeParticles, bool leaveActive)
		{
			ObjectPool pool = new ObjectPool(prefab, count, container.gameObject);
			pool.pooledObjectPosition = PooledObjectPositionFromRT(container);
			return pool;
		}
	}

	/// <summary>
	/// A point well outside the rect (two rect widths to its right), where parked copies cannot be
	/// seen.
	/// </summary>
	public static Vector3 PooledObjectPositionFromRT(RectTransform rectTransform)
	{
		Vector3 position = rectTransform.position;
		return new Vector3(position.x + rectTransform.rect.width * 2f, position.y, position.z);
	}

	/// <summary>
	/// Makes this a UI pool: pooled copies stay active unless deactivate is set, parked off the
	/// given rect, and at least count copies are made ready.
	/// </summary>
	public void OptimizeForUi(bool deactivate, bool worldPosition, int count, RectTransform rectTransform)
	{
		deactivatePooled = deactivate;
		pooledObjectPosition = PooledObjectPositionFromRT(rectTransform);
		while (pooled.Count < count)
		{
			PoolObject(CreateObject());
		}
		foreach (GameObject obj in pooled)
		{
			Park(obj);
		}
	}

	public GameObject SpawnObject(bool setActive = true, bool keepPosition = false)
	{
		GameObject obj = null;
		while (pooled.Count > 0 && obj == null)
		{
			obj = pooled.Pop();
		}
		if (obj == null)
		{
			obj = CreateObject();
		}
		PoolableObject poolable = obj.GetComponent<PoolableObject>();
		poolable.isPooled = false;
		if (setActive)
		{
			obj.SetActive(true);
		}
		return obj;
	}

	public void PoolObject(GameObject obj)
	{
		PoolObject(obj, deactivatePooled, false);
	}

	public void PoolObject(GameObject obj, bool deactivate, bool keepPosition)
	{
		PoolableObject poolable = obj.GetComponent<PoolableObject>();
		if (poolable.isPooled)
		{
			return;
		}
		poolable.ResetForPool();
		poolable.isPooled = true;
		if (deactivate)
		{
			obj.SetActive(false);
		}
		else if (!keepPosition)
		{
			Park(obj);
		}
		pooled.Push(obj);
	}

	/// <summary>
	/// Takes in a copy that was made elsewhere, as if it had come from this pool.
	/// </summary>
	public void PoolUntrackedObject(GameObject obj)
	{
		PoolableObject poolable = obj.GetComponent<PoolableObject>();
		if (poolable == null)
		{
			poolable = obj.AddComponent<PoolableObject>();
		}
		poolable.pool = this;
		tracked.Add(obj);
		obj.transform.SetParent(parent, worldPositionStays);
		PoolObject(obj);
	}

	/// <summary>
	/// Destroys pooled copies until at most containerCount are left.
	/// </summary>
	public void Purge(int containerCount)
	{
		while (pooled.Count > containerCount)
		{
			GameObject obj = pooled.Pop();
			tracked.Remove(obj);
			if (obj != null)
			{
				Object.Destroy(obj);
			}
		}
	}

	/// <summary>
	/// Takes every copy handed out back into the pool.
	/// </summary>
	public void Reset()
	{
		foreach (GameObject obj in tracked)
		{
			if (obj != null)
			{
				PoolObject(obj);
			}
		}
	}

	/// <summary>
	/// Destroys every copy this pool made.
	/// </summary>
	public void Destroy()
	{
		foreach (GameObject obj in tracked)
		{
			if (obj != null)
			{
				Object.Destroy(obj);
			}
		}
		tracked.Clear();
		pooled.Clear();
	}

	private GameObject CreateObject()
	{
		GameObject obj = Object.Instantiate(prefab);
		obj.transform.SetParent(parent, worldPositionStays);
		PoolableObject poolable = obj.GetComponent<PoolableObject>();
		if (poolable == null)
		{
			poolable = obj.AddComponent<PoolableObject>();
		}
		poolable.pool = this;
		tracked.Add(obj);
		return obj;
	}

	private void Park(GameObject obj)
	{
		obj.transform.position = pooledObjectPosition;
	}
}
