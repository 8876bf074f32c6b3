/*
 * Scales a tk2d sprite's x axis by the screen aspect ratio divided by a reference aspect ratio. It
 * runs at start when requested, and on each UICamera screen-resize event while the component is
 * enabled.
 */
using UnityEngine;

public class AutoScaleTk2dSprite : MonoBehaviour {

    public tk2dSprite sprite;
    public bool resizeOnStart = false;
    public float standardWidth = 640;
    public float standardHeight = 1136;

    void Start()
    {
        if (sprite == null)
        {
            sprite = GetComponent<tk2dSprite>();
        }
        if (resizeOnStart)
        {
            Resize();
        }
    }
    void OnEnable()
    {
        UICamera.onScreenResize += OnScreenResize;
    }
    void OnDisable()
    {
        UICamera.onScreenResize -= OnScreenResize;
    }

    void OnScreenResize()
    {
        Resize();
    }
    [ContextMenu("Resize")]
    public void Resize()
    {
        if(sprite == null)
        {
            return;
        }
        var k = (float)Screen.width / Screen.height;
        // Example: a 1280x720 screen gives k ≈ 1.78 against 640/1136 ≈ 0.563, so the x scale
        // becomes about 3.16.
        sprite.scale = new Vector3(k / (standardWidth / standardHeight), 1, 1);
    }
}
