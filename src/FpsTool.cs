/*
 * Shows Loom.Fps in an IMGUI text field on every GUI pass.
 */
using UnityEngine;

public class FpsTool : MonoBehaviour
{
    void OnGUI()
    {
        GUILayout.TextField(string.Format("FPS:{0}", Loom.Fps));
    }
}
