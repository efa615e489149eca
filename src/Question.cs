/*
 * Picks a random question folder, shows its tiMu image and plays its TiYin sound. It then passes
 * the same index to Answers.resetInfo so the answer buttons are built around it. Start runs this
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
public class Question : MonoBehaviour
{
    public Image pic;
    private int ti;

    public Answers answer;
    void Start()
    {
        resetInfo();
    }
  
    void Update()
    {
      
    }

    public void resetInfo()
    {
        pic.sprite = null;
        ti = Random.Range(0, TiAndAnswerNumDate.tiNum);
        Texture2D tex = Resources.Load("pic/multiplePage/wenTi_"+ti+"/tiMu", typeof(Texture2D)) as Texture2D;
        Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
        pic.sprite = s;

        pic.GetComponent<PlayerSound>().setSound("pic/multiplePage/wenTi_" + ti + "/TiYin"); //播放声音
        pic.GetComponent<PlayerSound>().playTheSound();


        answer.resetInfo(ti);
    }


}
