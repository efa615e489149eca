/*
 * For each slot in lan, picks a question folder not already used this round. It shows that
 * folder's "ming" image in the slot's tiMap child and appends the index to tis. The finished list
 * goes to RAnswers.resetInfo, so tis positions line up with lan slots.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;

public class RQuestion : MonoBehaviour
{
    
    public GameObject[] lan; //剩余物体，备用 //下半部分答案图片的显示
    public RAnswers answer;
    List<int> tis = new List<int>(); //存储题目集合
    void Start()
    {
        
    }
   
    void Update()
    {
      
    }

    public void resetInfo()
    {
        tis.Clear();
        Image img;
        int ti;
        for (int i = 0; i < lan.Length; i++)
        {
            img = lan[i].transform.FindChild("tiMap").GetComponent<Image>();
            img.sprite = null;
            ti = suijiTi();

            Texture2D tex = Resources.Load("pic/multiplePage/wenTi_" + ti + "/ming", typeof(Texture2D)) as Texture2D;
            Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
            img.sprite = s;
            tis.Add(ti);
        }

        answer.resetInfo(tis);

    }

    /// <summary>
    /// Redraws recursively until an unused index comes up. This needs tiNum to be at least
    /// lan.Length, otherwise no unused index exists and the redraws never end.
    /// </summary>
    private int suijiTi()
    {
        int ti = Random.Range(0, TiAndAnswerNumDate.tiNum);
        if (tis.Contains(ti)) //防止颜色物体重复出现
        {
            ti = suijiTi();
        }
        return ti;
    }
}
