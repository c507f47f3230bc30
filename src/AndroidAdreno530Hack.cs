/*
 * On GPUs whose name contains both "Adreno" and "530", or when the OS string starts with "Android
 * OS 7", this component draws a 2x2 render texture through its own copy of the shifter material
 * every frame and shows the result in the sibling RawImage. On every other device, Start disables
 * the component, so Update never runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class AndroidAdreno530Hack : MonoBehaviour {
	private RenderTexture buffer;

	public Material shifter;

	private void Start () {
		bool shouldEnable = false;
		// Panasonic T50
		if(SystemInfo.graphicsDeviceName.Contains("Adreno") && SystemInfo.graphicsDeviceName.Contains("530")) {
			shouldEnable = true;
		}
		// Android 7 in general
		if(SystemInfo.operatingSystem.StartsWith("Android OS 7")) {
			shouldEnable = true;
		}
		if(!shouldEnable) {
			this.enabled = false;
			return;
		}
		Debug.LogWarning("Enabling Qualcomm Adreno 530 hack.");
		// new Material(source) makes a copy, so what this instance draws does not change the
		// shared material asset.
		this.shifter = new Material(this.shifter);
		this.buffer = this.CreateBuffer(2, 2);
		this.GetComponent<RawImage>().texture = this.buffer;
	}

	private void OnDestroy() {
		if(this.buffer) {
			this.buffer.Release();
		}
	}

	private void Update () {
		RenderTexture.active = this.buffer;
		// This Blit overload draws into RenderTexture.active, which is why active is set just
		// before the call and reset to null just after.
		Graphics.Blit(this.buffer, this.shifter, 0);
		RenderTexture.active = null;
	}

	private RenderTexture CreateBuffer(int width, int height) {
		RenderTexture bufferTexture = RenderTexture.GetTemporary(width, height);
		bufferTexture.generateMips = false;
		bufferTexture.antiAliasing = 1;
		bufferTexture.depth = 0;
		bufferTexture.useMipMap = false;
		bufferTexture.filterMode = FilterMode.Point;
		bufferTexture.wrapMode = TextureWrapMode.Clamp;
		return bufferTexture;
	}
}
