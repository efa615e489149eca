/*
 * Each frame moves the object up by 3 local units. It destroys itself on a collision with any
 * object tagged tuKuai or pic.
 */
using UnityEngine;
/// <summary>
/// 控制乐器的运动方向和移动
/// </summary>
public class YinFuPengZhuang : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.localPosition += new Vector3(0, 3f, 0);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "tuKuai")
        {
            Destroy(gameObject);
        }
        else if (other.gameObject.tag == "pic")
        {
            Destroy(gameObject);
        }
    }
}
