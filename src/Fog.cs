/*
 * Applies the inspector-set fog color to the scene's global render settings at startup.
 */
using UnityEngine;

public class Fog : MonoBehaviour
{
    public Color fogColor;
    void Start()
    {
        RenderSettings.fogColor = fogColor;
    }
}
