/*
 * Static values shared between scenes; pintuId selects the picture and sound that ApprePage loads.
 */
using UnityEngine;

public class TiAndAnswerNumDate {

	public static int tiNum=2;

    public static int answerNum = 8;

    //判断题-轻重的题号
    public static int XSti =0;

    //判断题-轻重的答案对错个数
    public static int XStu = 0;

    //砌图的id
    public static int pintuId = 0;

}
