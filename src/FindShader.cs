/*
 * Reassigns each shared material's shader by name from the running build's shaders.
 */
using UnityEngine;

public class FindShader : MonoBehaviour
{
    void Awake()
    {
        Renderer renderer = GetComponent<Renderer>();

        foreach (Material material in renderer.sharedMaterials)
        {
            material.shader = Shader.Find(material.shader.name);
        }
    }
}
