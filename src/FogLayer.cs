/*
 * Per-camera fog: sets RenderSettings.fog to isFog just before this camera renders and restores
 * the previous value right after it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FogLayer : MonoBehaviour
{
    public bool isFog;
    private bool oldFog;
    private void OnPreRender()
    {
        oldFog = RenderSettings.fog;
        RenderSettings.fog = isFog;
    }

    private void OnPostRender()
    {
        RenderSettings.fog = oldFog;
    }
}
