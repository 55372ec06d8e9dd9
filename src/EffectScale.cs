/*
 * Detaches an effect object from its parent and resizes it: every child particle system's start
 * size, speed, rotation and transform scale are multiplied by shift, then the root's scale is set.
 */
using UnityEngine;

public class EffectScale : MonoBehaviour
{
    public float shift;

    public void Init()
    {
        // Zeroing the position while still parented puts the effect at the parent's origin, and
        // detaching afterwards keeps that world position.
        transform.localPosition = Vector3.zero;
        transform.parent = null;
        ScaleParticleSystem(gameObject, shift);
    }

    public void ScaleParticleSystem(GameObject gameObj, float scale)
    {
        bool scaled = false;
        //遍历所有子物体特效的粒子系统
        foreach (ParticleSystem particleSystem in gameObj.GetComponentsInChildren<ParticleSystem>(true))
        {
            if (particleSystem == null)
                continue;
            scaled = true;
            particleSystem.startSize *= scale;
            particleSystem.startSpeed *= scale;
            particleSystem.startRotation *= scale;
            //粒子系统本身也是物体，其Transform的LocalScale与粒子系统本身不是同一个，但是同样影响粒子系统的大小。
            particleSystem.transform.localScale *= scale;
        }
        if (scaled)//如果执行了一次，这个特效物体的yourGameObject的LocalScale也缩放
        {
            // This overwrites rather than multiplies: with scale 2 the root becomes (2, 2, 1)
            // whatever it was before, and z stays 1.
            gameObj.transform.localScale = new Vector3(scale, scale, 1);
        }
    }
}
