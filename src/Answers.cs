/*
 * Fills the answer buttons with random pictures for the question index passed in by
 * Question.resetInfo, then judges a tap. Each button draws a picture from a random question
 * folder, and some are forced to the current question's folder. When answer starts empty, the
 * first button that lands on the current folder is stored in answer and later ones are moved to a
 * neighbouring folder. selectBtn then compares the tapped index with answer[0] and asks DOC to
 * show 0 for right or 1 for wrong.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;
public class Answers : MonoBehaviour
{

    public Button[] btns; //按钮

    public List<int> answer = new List<int>(); //正确答案

    public DuiOrCuo DOC;
    // Use this for initialization
    void Start()
    {

    }
	
    // Update is called once per frame
    void Update()
    {
	
    }

    public void resetInfo(int ti)
    {
        
        int ti2;
        for (int i = 0; i < btns.Length; i++)
        {
            btns[i].GetComponent<Image>().sprite = null;
            ti2 = Random.Range(0, TiAndAnswerNumDate.tiNum);
            // About one time in four a button is forced to the current question's folder, whatever
            // was drawn above.
            int a = Random.Range(0, 4);
            if (a==0)
            {
                ti2 = ti;
            }


            // If the last button is reached with nothing recorded, it is forced to the current
            // question, so the round has at least one right button.
            if (i == btns.Length-1 && answer.Count==0)
            {
                ti2 = ti;
            }

            

            if (ti2 == ti)
            {
                if (answer.Count == 0)
                {
                    answer.Add(i);
                }
                else
                {
                    // A repeat of the current folder moves to the next folder, or the previous one
                    // at the top end; with tiNum 5 and ti 4 it becomes 3.
                    ti2 = ti + 1 != TiAndAnswerNumDate.tiNum ? ti + 1 : ti -1;
                }
                
            }


            int picNum = Random.Range(0, TiAndAnswerNumDate.answerNum);
            Texture2D tex = Resources.Load("pic/multiplePage/wenTi_" + ti2 + "/pan/" + picNum, typeof(Texture2D)) as Texture2D;
            Debug.Log(ti2 + string.Empty + picNum);
            Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
            btns[i].GetComponent<Image>().sprite = s;

        }


    }

    //用户选择图片
    private int userSelet;
    public void selectBtn(int num)
    {
        userSelet = num;
        // Outcome code 0 means right and 1 means wrong, the same codes JQuestion and RAnswers pass
        // to their DuiOrCuo.
        if (sureAnswer())
        {
            DOC.viewInfo(0);
        }
        else
        {
            DOC.viewInfo(1);
        }
    }

    //判断正误
    public bool sureAnswer()
    {
        if (userSelet != answer[0])
        {
            return false;
        }
        return true;
    }
}
