using System.Collections;
using UnityEngine;

namespace DORTATIA
{
	/// <summary>
	/// One asset being loaded from a bundle, whatever its type. BundleManager starts Load as
	/// Coroutine; Done turns true when the asset is in.
	/// </summary>
	public abstract class AssetRequestBase
	{
		public readonly string bundleId;
		public readonly string assetPath;

		public bool Done { get; protected set; }
		public bool Released { get; private set; }

		/// <summary>
		/// The running load; yielding on it waits until Done.
		/// </summary>
		public Coroutine Coroutine { get; set; }

		protected AssetRequestBase(string bundleId, string assetPath)
		{
			this.bundleId = bundleId;
			this.assetPath = assetPath;
		}

		public abstract IEnumerator Load();

		/// <summary>
		/// The holder no longer needs the asset; BundleManager may then drop its bundle.
		/// </summary>
		public virtual void Release(bool unloadUnusedAssets = false)
		{
			Released = true;
			if (unloadUnusedAssets)
			{
				BundleManager.instance.NeedsUnloadUnusedAssets();
			}
		}
	}
}
