/*
 * A modal that shows app, player and device details and closes from its button. Awake hides the
 * alert view at zero scale and alpha and registers the modal with the modal manager. The appear
 * and disappear animations ease scale and alpha together, starting from their current values, over
 * a quarter second. The body is a template whose braced placeholders AppInfo.GetAppInfoString
 * fills in, with extra lines when debug options are on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using TMPro;

using DORTATIA;
using PELDENOR;

public class AppInfoModalController : ModalController<AppInfoModalModel> {
	public RectTransform alertView;
	public DarkenButton closeButton;
	public RectTransform panel;

    public TextMeshProUGUI bodyText;

    private float ANIMATE_DURATION = 0.25f;

    void Awake() {
        alertView.localScale = Vector3.zero;
        alertView.GetComponent<CanvasGroup>().alpha = 0f;

        Singleton<ModalManager>.instance.RegisterModalController(this);
    }

    public override IEnumerator SetupLayout() {
		closeButton.Setup(OnCloseButtonPressed);
        SetupAppInfo();
        yield break;
	}

    public override IEnumerator AnimateControllerAppear(Transition transition) {
        var canvasGroup = alertView.GetComponent<CanvasGroup>();
        // Alpha runs as a separate coroutine alongside the scale animation, and waiting on it
        // afterwards makes the appearance finish only when both are done.
        var lerpAlpha = StartCoroutine(LerpAlpha(canvasGroup, canvasGroup.alpha, 1f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseOut));
        yield return StartCoroutine(LerpLocalScale(alertView, alertView.localScale.x, 1f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseOut));
        yield return lerpAlpha;
    }

    public override IEnumerator AnimateControllerDisappear(Transition transition) {
        var canvasGroup = alertView.GetComponent<CanvasGroup>();
        var lerpAlpha = StartCoroutine(LerpAlpha(canvasGroup, canvasGroup.alpha, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
        yield return StartCoroutine(LerpLocalScale(alertView, alertView.localScale.x, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
        yield return lerpAlpha;
    }

    private IEnumerator LerpLocalScale(Transform targetTransform, float from, float to, float duration, PennerEasingFunctionType easing) {
        var ease = PennerEasingFunctions.GetFunction(easing);
        float startTime = Time.time;
        // Progress is elapsed time over duration, e.g. 0.125 s into 0.25 s gives 0.5 before
        // easing, and the loop can exit before progress reaches 1.
        while (Time.time - startTime < duration) {
            var progress = (Time.time - startTime) / duration;
            var newScale = Util.Lerp(from, to, ease(progress, 0f, 1f, 1f));

            targetTransform.localScale = new Vector3(newScale, newScale, newScale);

            yield return null;
        }

        // Sets the exact end value, since the last frame inside the loop usually stops short of
        // it.
        targetTransform.localScale = new Vector3(to, to, to);
    }

    private IEnumerator LerpAlpha(CanvasGroup canvasGroup, float from, float to, float duration, PennerEasingFunctionType easing) {
        var ease = PennerEasingFunctions.GetFunction(easing);
        float startTime = Time.time;
        while (Time.time - startTime < duration) {
            var progress = (Time.time - startTime) / duration;
            var newAlpha = Util.Lerp(from, to, ease(progress, 0f, 1f, 1f));

            canvasGroup.alpha = newAlpha;

            yield return null;
        }

        canvasGroup.alpha = to;
    }

    private void SetupAppInfo() {
        var text = string.Empty;
        text += "Version: {version} ({config}, {build})\n";
        text += "\nYour ID: {gamerid}\n";
        text += "\nDevice Code: {datsha1}\n";

        // The spec, server URL and screen size lines appear only when debug options are shown.
        if (Constants.showDebugOptions) {
            text += "\nSpec: {specname}";
            text += "\n{serverurl}\n";
            text += "\nScreenSize: {screensize}\n";
        }

        bodyText.text = AppInfo.GetAppInfoString(text);
    }

    private void OnCloseButtonPressed(object param) {
        Singleton<ModalManager>.instance.PopModal();
    }
}
