using UnityEngine;

public class Windows : MonoBehaviour {

    //是否能点击
    public bool isControllable;

    //将要去的下一个页面的名字
    private string nextPage = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //进入下一个界面
    public void gotoNextPage(string str)
    {
        //如果能控制控制--》true--》能跳转
        if (isControllable == false)
        {
            // A window that is not controllable ignores every navigation request.
            return;
        }


        //要跳转的地址
        nextPage = str;

        //跳转>延时
        Invoke("clickOver", 0.5f);
    }

    //延时部分
    private void clickOver()
    {
        // Runs half a second after gotoNextPage. Each pending call loads whatever nextPage was set
        // last.
        Debug.Log(nextPage);
        // nextPage must name a scene that is included in the build.
        Application.LoadLevel(nextPage);
    }

    //隐藏模型
    public void hideGameObject(GameObject obj)
    {
        obj.SetActive(false);
    }

    //显示物体
    public void showGameObj(GameObject obj)
    {
        obj.SetActive(true);
    }

}
