using UnityEngine;

public class ActivityMapBackground : MonoBehaviour, ICircularLayoutDataSource {
	
	private RectTransform _rectTransform;
	
	[SerializeField]
	public RectTransform[] pieces;
	private ObjectPool[] pools;
	private bool initialized;
	
	private GameObject poolRoot;
	private CircularLayoutView circularView;

	public RectTransform rectTransform
	{
		get
		{
			return this._rectTransform ??
			       (this._rectTransform = this.GetComponent<RectTransform>());
		}
	}
	
	
	int ICircularLayoutDataSource.NumberOfItems(CircularLayoutView view) {
		return pieces.Length;
	}
	
	Rect ICircularLayoutDataSource.SizeForItem(CircularLayoutView view, int index) {
		RectTransform rect = pieces[index];
		return new Rect(0, 0, rect.GetWidth(), rect.GetHeight());
	}
	
	GameObject ICircularLayoutDataSource.Item(CircularLayoutView view, int index) {
		return pools[index].SpawnObject(false, true);
	}
	
	void ICircularLayoutDataSource.RecycleItem(CircularLayoutView view, int index, GameObject obj) {
		pools[index].PoolObject(obj, false, false);
	}
	
	void OnDestroy() {
		if(pools != null) {
			foreach(var pool in pools) {
				pool.Destroy();
			}
			pools = null;
		}
	}
	
	
	public void StartUpdatingTiles() {
		Initialize();
		circularView.StartCircularLayout();
	}
	
	public void StopUpdatingTiles() {
		if(circularView != null) {
			circularView.StopCircularLayout();
		}
	}
	
	void Initialize() {
		if(initialized) {
			return;
		}
		
		// Set first so later calls to StartUpdatingTiles reuse the existing view and pools.
		initialized = true;
		
		circularView = this.GetOrAddComponent<CircularLayoutView>();
		circularView.source = this;
		circularView.Setup();
		
		poolRoot = new GameObject("PoolRoot");
			poolRoot.transform.SetParent(transform);
			// Pooled tiles parked under this zero-scale root take no visible space while they wait
			// for reuse.
			poolRoot.transform.localScale = Vector3.zero;
		
		pools = new ObjectPool[pieces.Length];
		for (int i = 0; i < pools.Length; i++) {
			// There is one pool per piece at the same index, so layout item i always spawns and
			// recycles copies of pieces[i]. Each pool starts with one copy.
			pools[i] = new ObjectPool(pieces[i].gameObject, 1, poolRoot, false);
		}
	}
}
