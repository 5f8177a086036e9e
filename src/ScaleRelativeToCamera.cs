/*
 * Stretches a sprite to fill an orthographic camera's view each frame while enabled, and fades it
 * out when disabled. Start caches the sprite's colour, makes it opaque and works out a per-second
 * alpha change from full to target_value over disable_delay. DisableeBorder stops resizing and
 * starts the fade coroutine; EnableBorder restores full alpha and visibility.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScaleRelativeToCamera : MonoBehaviour
{
    public bool enable = true;
    public Camera cam;
    public float disable_delay;

    SpriteRenderer sr;
    Color FrameColor;
    float FrameR;
    float FrameG;
    float FrameB;
    float FrameAlpha;

    float start_value;
    float target_value;
    float change_per_second;

    void Start()
    {
        if (!cam)
        {
            // Uses the first object tagged MainCamera; with none, indexing the empty array throws.
            cam = GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>();
        }
        sr = GetComponent<SpriteRenderer>();
        FrameColor = sr.color;
        FrameR = sr.color.r;
        FrameG = sr.color.g;
        FrameB = sr.color.b;
        if (enable)
        {
            sr.color = FrameColor = new Color(FrameR, FrameG, FrameB, 1);
            sr.GetComponent<Renderer>().enabled = true;
        }
        start_value = 1;
        // target_value is never assigned, so it stays 0: with disable_delay 2 this gives (0 - 1) /
        // 2 = -0.5 alpha per second, a two-second fade.
        change_per_second = (target_value - start_value) / disable_delay;
    }
    public void EnableBorder()
    {
        enable = true;
        // Resetting alpha lets a later fade start again from full alpha.
        FrameColor.a = start_value;
        sr.color = new Color(FrameR, FrameG, FrameB, 1);
        sr.GetComponent<Renderer>().enabled = true;
    }
    public void DisableeBorder()
    {
        enable = false;
        StartCoroutine(SoftAlfaOff());
    }
    void LateUpdate()
    {
        if (enable)
        {
            Resize();
        }
    }

    void Resize()
    {
        if (sr == null)
            return;

        sr.GetComponent<Renderer>().enabled = true;
        transform.localScale = new Vector3(1f, 1f, 1f);

        var width = sr.sprite.bounds.size.x;
        var height = sr.sprite.bounds.size.y;

        // orthographicSize is half the view height in world units; size 5 on 1920x1080 gives 10
        // high and about 17.78 wide.
        var worldScreenHeight = cam.orthographicSize * 2;
        var worldScreenWidth = ((worldScreenHeight / Screen.height) * Screen.width);

        var tempScale = transform.localScale;
        tempScale.x = (worldScreenWidth / width);
        transform.localScale = tempScale;

        tempScale = transform.localScale;
        tempScale.y = worldScreenHeight / height;
        transform.localScale = tempScale;
    }

    IEnumerator SoftAlfaOff()
    {
        // Stops early if re-enabled; the clamp lets alpha land exactly on target_value, ending the
        // loop.
        while (!enable && FrameColor.a != target_value)
        {
            FrameColor.a = Mathf.Clamp(FrameColor.a + change_per_second * Time.deltaTime, target_value, start_value);
            sr.color = new Color(FrameR, FrameG, FrameB, FrameColor.a);
            yield return null;
        }
    }
}
