/*
 * Gives the object one random rotation at Start. Only rotationMaxY has an initializer, so X and Z
 * stay 0 and only the Y angle varies within ±360 degrees.
 */
using UnityEngine;

public class RandomRotate : MonoBehaviour
{
    float rotationMaxX, rotationMaxZ, rotationMaxY = 360f;

    void Start()
    {
        //分别设定角度为0到该代码里的变量的随机数
        float x = Random.Range(-this.rotationMaxX, this.rotationMaxX);
        float y = Random.Range(-this.rotationMaxY, this.rotationMaxY);
        float z = Random.Range(-this.rotationMaxZ, this.rotationMaxZ);
        //让粒子系统静止后，旋转，所需角度是随机的，但也是锁定好了的
        transform.Rotate(x, y, z);
    }
}
