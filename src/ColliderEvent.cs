/*
 * Runs when a dragged picture touches a collider and compares that collider's name with tiMu,
 * which RAnswers sets to "ti" plus an index. A mismatch vibrates and shows the wrong effect. A
 * match hides this picture and shows the right effect. Both paths ask RAnswers to put the pictures
 * back and check for completion.
 */
using UnityEngine;

/// <summary>
/// 判断位置有没有重合从而判断对错
/// </summary>

public class ColliderEvent : MonoBehaviour
{
    public RAnswers answer;

    public string tiMu = string.Empty; //存储颜色类型，作为正确与否的判断
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.gameObject.name);
        if (other.gameObject.name == "img1")
        {
            return;
        }
        gameObject.GetComponent<DragPanel>().isDrog = false;
        if (tiMu != other.gameObject.name) //判断正误
        {
            Handheld.Vibrate();
            answer.viewEffect(1, other.gameObject); //查看特效
            answer.resetAnswerWei(); //重置图片位置
        }
        else
        {
            // Once inactive, this picture counts as finished in RAnswers.resetAnswerWei.
            transform.gameObject.SetActive(false); //查看时关闭碰撞体
            answer.viewEffect(0, other.gameObject); //查看特效
            answer.resetAnswerWei(); //重置图片位置

        }
    }
}
