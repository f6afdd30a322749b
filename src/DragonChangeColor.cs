/*
 * Every frame, publishes this object's world position, radius and edge softness as global shader
 * values.
 */
using UnityEngine;


public class DragonChangeColor : MonoBehaviour
{
    public float Radius;
    public float SmoothEdge;
    void Update()
    {
        Shader.SetGlobalVector("_WorldHitPoint", transform.position);
        Shader.SetGlobalFloat("_Radius",Radius);
        Shader.SetGlobalFloat("_SmoothEdge", SmoothEdge);
    }
}
