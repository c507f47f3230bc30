using UnityEngine;

public class ActivityMapClouds : MonoBehaviour, ICircularLayoutDataSource {
	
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
		// This is null until the first StartUpdatingTiles, so stopping before starting does
		// nothing.
		if(circularView != null) {
			circularView.StopCircularLayout();
		}
	}
	
	void Initialize() {
		if(initialized) {
			return;
		}
		
		initialized = true;
		
		circularView = this.GetOrAddComponent<CircularLayoutView>();
		circularView.source = this;
		circularView.Setup();
		
		poolRoot = new GameObject("PoolRoot");
			poolRoot.transform.SetParent(transform);
			// Zero scale keeps idle pooled clouds invisible under their parent until they are
			// spawned again.
			poolRoot.transform.localScale = Vector3.zero;
		
		pools = new ObjectPool[pieces.Length];
		for (int i = 0; i < pools.Length; i++) {
			// Pool i holds only copies of pieces[i] and starts with one, so Item and RecycleItem
			// must get the same index for an object.
			pools[i] = new ObjectPool(pieces[i].gameObject, 1, poolRoot, false);
		}
	}
}
