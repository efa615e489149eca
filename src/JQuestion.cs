/*
 * Builds a yes/no question by picking a random question folder, showing its JtiMu image and
 * playing its JTiYin sound. It then picks a second folder independently and shows a random pan
 * picture from it. The expected reply is 0 when both folders match and 1 otherwise, and getAnswer
 * checks the tapped value against it. For example, ti 2 and tu 2 give 0, while ti 2 and tu 3 give
 * 1.
 */
using UnityEngine;

using UnityEngine.UI;

public class JQuestion : MonoBehaviour
{
    public Image tiM, tuP;
    private int ti, tu;
    int answer;

    public DuiOrCuo doc;

    void Start()
    {
        resetQuestion();
    }
   
    void Update()
    {
      
    }

    public void resetQuestion()
    {
        tiM.sprite = null;
        ti = Random.Range(0, TiAndAnswerNumDate.tiNum);
        Texture2D tex = Resources.Load("pic/multiplePage/wenTi_" + ti + "/JtiMu", typeof(Texture2D)) as Texture2D;
        Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
        tiM.sprite = s;
        Debug.Log("ccc");

        tu = Random.Range(0, TiAndAnswerNumDate.tiNum);
       // The second folder is drawn separately, so a match happens only by chance, about one time
       // in tiNum.
       Texture2D tex2 = Resources.Load("pic/multiplePage/wenTi_" + tu + "/pan/"+Random.Range(0,TiAndAnswerNumDate.answerNum), typeof(Texture2D)) as Texture2D;
        Sprite s2 = Sprite.Create(tex2, new Rect(0, 0, tex2.width, tex2.height), new Vector2(0, 0));
        tuP.sprite = s2;

        if (ti == tu)
        {
            answer = 0;
        }
        else
        {
            answer = 1;
        }
        Debug.Log("pic/multiplePage/wenTi_" + ti + "/JTiYin");
        tiM.GetComponent<PlayerSound>().setSound("pic/multiplePage/wenTi_" + ti + "/JTiYin"); //播放声音
        tiM.GetComponent<PlayerSound>().playTheSound();


    }

    public void getAnswer(int num)
    {
        if (num == answer)
        {
            doc.viewInfo(0);
        }
        else
        {
            doc.viewInfo(1);
        }
    }
}
