/*
 * Runs ScaleRelativeToCamera through Time.Frame at 1/60 s per frame, checking that it fits the
 * sprite to the camera view and fades alpha over disable_delay.
 */
using UnityEngine;
using Xunit;

// The scene is shared; only one test tags a MainCamera.
public class ScaleRelativeToCameraTests
{
    static void Frames(int count) { for (var i = 0; i < count; i++) Time.Frame(1 / 60f); }
    static float Alpha(Component border) => border.GetComponent<SpriteRenderer>().color.a;

    static ScaleRelativeToCamera Border(Camera cam)
    {
        var go = new GameObject();
        var sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = new Sprite { bounds = new(new(4, 2, 0)) };
        sr.color.a = 0;
        var border = go.AddComponent<ScaleRelativeToCamera>();
        border.cam = cam;
        border.disable_delay = 0.5f;
        // Runs Start and the first LateUpdate before any assertion.
        Frames(1);
        return border;
    }

    [Fact]
    public void FindsMainCameraAndFillsItsView()
    {
        new GameObject { tag = "MainCamera" }.AddComponent<Camera>();
        var border = Border(null);
        // The 1920x1080 screen at orthographicSize 5 spans 10 × 1920/1080 ≈ 17.778 units by 10,
        // over a 4×2 sprite.
        Assert.Equal(17.778f / 4, border.transform.localScale.x, 3);
        Assert.Equal(5, border.transform.localScale.y, 3);
    }

    [Fact]
    public void DisableeBorderFadesOverDelayAndStopsScaling()
    {
        var border = Border(new GameObject().AddComponent<Camera>());
        border.DisableeBorder();
        border.cam.orthographicSize = 10;
        // DisableeBorder took one 1/60 s step, and 14 frames more make 0.25 s, half the 0.5 s
        // delay.
        Frames(14);
        Assert.Equal(0.5f, Alpha(border), 3);
        Frames(15);
        Assert.Equal(0, Alpha(border), 3);
        Assert.Equal(5, border.transform.localScale.y, 3);
    }

    [Fact]
    public void EnableBorderMidFadeStopsItAndShowsTheBorder()
    {
        var border = Border(new GameObject().AddComponent<Camera>());
        border.DisableeBorder();
        border.EnableBorder();
        Frames(1);
        Assert.Equal(1, Alpha(border));
        border.DisableeBorder();
        // The stub runs a coroutine's first step at once, so alpha drops by (1/60)/0.5 = 1/30
        // before any frame.
        Assert.Equal(1 - 1 / 30f, Alpha(border), 4);
    }
}
