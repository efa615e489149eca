using UnityEngine;
/// <summary>
/// 控制特效何时结束撒花开始结束，控制显示、和隐藏
/// </summary>

public class EffectIsOver : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }

    /// <summary>
    /// Plays the effect at the position of the target that was hit.
    /// </summary>
    public void isStart(GameObject obj)
    {
        GetComponent<Animator>().speed = 1;
        gameObject.SetActive(true);
        transform.localPosition = obj.transform.localPosition;
    }

    /// <summary>
    /// Freezes and hides the effect.
    /// </summary>
    public void isOver()
    {
        GetComponent<Animator>().speed = 0;
        gameObject.SetActive(false);
    }
}
