using UnityEngine;
using Xunit;
using PELDENOR;

/// <summary>
/// The scene/modal framework, the screens it runs and the UI helpers they share, driven through the
/// engine stand-in.
/// </summary>
[Collection("Engine")]
public class FrameworkTests
{
    [Fact]
    public void RightInsetComesFromTheParentWidthAnchorAndOffset()
    {
        EngineHost.Reset();
        var parent = (RectTransform)new GameObject("parent").transform;
        parent.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 800f);
        var child = (RectTransform)new GameObject("child").transform;
        child.SetParent(parent, false);
        child.anchorMin = new Vector2(0f, 0f);
        child.anchorMax = new Vector2(1f, 1f);
        child.offsetMax = new Vector2(-20f, 0f);

        Assert.Equal(20f, child.GetInsetFromParentEdge(RectTransform.Edge.Right), 3);
    }
}
