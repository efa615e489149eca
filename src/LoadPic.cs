using UnityEngine;
using UnityEngine.UI;

public class LoadPic : MonoBehaviour {

    private Image pic;

	// Use this for initialization
	void Start () {

	}

    //加载图片
    public void loadPic(string url)
    { 
        //获取图片组件
        pic = GetComponent<Image>();

        //图片赋值为空
        pic.sprite = null;

        //显示拼图的背景 Main/PintuBg/beijingpin01
        Texture2D pic1 = Resources.Load(url, typeof(Texture2D)) as Texture2D;
        // The sprite covers the whole texture, with its pivot at the bottom-left corner.
        Sprite _sp = Sprite.Create(pic1, new Rect(0, 0, pic1.width, pic1.height), new Vector2(0, 0));
        // The panel is then resized to the texture's pixel size, so the picture shows unscaled.
        pic.sprite = _sp;

        //面板的大小--》图片大小
        pic.rectTransform.sizeDelta = new Vector2(pic1.width, pic1.height);
    }

    // Update is called once per frame
	void Update () {
	
	}
}
