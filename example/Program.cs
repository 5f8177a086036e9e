// Does the engine's part: builds a scene and runs frames.
using UnityEngine;

// Runs one border scene: prints its scale after one frame, then its alpha 40 frames after
// disabling it.
new GameObject { tag = "MainCamera" }.AddComponent<Camera>();
var go = new GameObject();
var sr = go.AddComponent<SpriteRenderer>();
sr.sprite = new Sprite { bounds = new(new(4, 2, 0)) };
var border = go.AddComponent<ScaleRelativeToCamera>();
border.disable_delay = 0.5f;
Time.Frame(1 / 60f);
Console.WriteLine($"scale {border.transform.localScale.x:0.###} by {border.transform.localScale.y}");
border.DisableeBorder();
// 40 frames of 1/60 s last about 0.67 s, past the 0.5 s disable_delay.
for (var i = 0; i < 40; i++) Time.Frame(1 / 60f);
Console.WriteLine($"alpha {sr.color.a}");
