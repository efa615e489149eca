/*
 * Runs the drag-to-clear round. On the first reset it stores each image parent's starting
 * position. Each image then gets a random picture from one of the folders in tis, and its tiMu
 * label is "ti" plus that folder's position in the list. After every drop, resetAnswerWei returns
 * all images to their starting places and reports success once none is active.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
/// <summary>
/// 颜色拖动---依靠删掉不想要的来判断答案的对错
/// </summary>

public class RAnswers : MonoBehaviour
{

    private List<Vector3> weizhi = new List<Vector3>(); //存储全部图片的位置
    public Image[] img;

    public DuiOrCuo duic;

    public EffectIsOver right; //对时出现的特效
    public EffectIsOver wrong;//错时出现的特效
    
    void Start()
    {

    }

    void Update()
    {

    }
    public void resetInfo(List<int> tis)
    {

        // Positions are captured only once, so later resets reuse the original layout rather than
        // wherever images were left.
        if (weizhi.Count == 0)
        {
            for (int j = 0; j < img.Length; j++)
            {
                weizhi.Add(img[j].transform.parent.localPosition);
            }
        }

        int ti2;
        int suiji;
        for (int i = 0; i < img.Length; i++)
        {
            img[i].sprite = null;
            suiji = Random.Range(0, tis.Count);
            ti2 = tis[suiji];
            Texture2D tex = Resources.Load("pic/multiplePage/wenTi_" + ti2 + "/" + Random.Range(0, TiAndAnswerNumDate.answerNum), typeof(Texture2D)) as Texture2D;
            Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));

            // The label uses the list position, not the folder number. With tis [3,0,4] and suiji
            // 1, the picture comes from folder 0 and matches a collider named ti1.
            img[i].gameObject.GetComponent<ColliderEvent>().tiMu = "ti" + suiji;
            img[i].sprite = s;
        }

    }
    //重置图片，判断是否完成
    public void resetAnswerWei()
    {
        bool isOver = true;
        // weizhi holds one position per image after the first reset, so this walks every image.
        for (int i = 0; i < weizhi.Count; i++)
        {

            img[i].transform.parent.localPosition = weizhi[i];

            if (img[i].gameObject.activeInHierarchy)//是否激活，激活则还没完成
            {
                isOver = false;
            }
        }

        if (isOver) //全部图片已经消除
        {
            duic.viewInfo(0);
        }


    }

    public void viewEffect(int type, GameObject obj) //查看特效
    {
        if (type == 0)
        {
            right.isStart(obj);
        }
        else
        {
            wrong.isStart(obj);
        }
    }

}
