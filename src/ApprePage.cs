/*
 * Shows the picture and plays the sound stored in Resources under "pic/JiChuRenShi/" plus the
 * shared pintuId. changePic only steps that shared index, wrapping it within 0 to 17; the shown
 * picture changes only when Start runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApprePage : Windows {

    public Image pic;

    public PlayerSound music;

	// Use this for initialization
	void Start () {

        //图片赋值为空
        pic.sprite = null;
        //JiChuRenShi
        Texture2D pic1 = Resources.Load("pic/JiChuRenShi/"+TiAndAnswerNumDate.pintuId, typeof(Texture2D)) as Texture2D;
        // The rect covers the whole texture, and the pivot sits at the bottom-left corner.
        Sprite _sp = Sprite.Create(pic1, new Rect(0, 0, pic1.width, pic1.height), new Vector2(0, 0));
        pic.sprite = _sp;

        // setSound must come first, because it assigns the AudioSource that playTheSound uses.
        music.setSound("pic/JiChuRenShi/" + TiAndAnswerNumDate.pintuId);
        music.playTheSound();
        
	}

    public void changePic(int num)
    {
        // Only 18 and -1 are wrapped, so steps of 1 or -1 keep the index in range: 17+1 becomes 0
        // and 0-1 becomes 17.
        TiAndAnswerNumDate.pintuId += num;
        if (TiAndAnswerNumDate.pintuId == 18)
        {
            TiAndAnswerNumDate.pintuId = 0;
        }
        if (TiAndAnswerNumDate.pintuId == -1)
        {
            TiAndAnswerNumDate.pintuId = 17;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

}
