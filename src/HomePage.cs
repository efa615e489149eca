/*
 * Starts the background music only on the first Start in a run, using the static isFirst flag, and
 * keeps that object alive across scene loads. Every Start resets JiFenBan.defen to zero. On
 * Android the Escape key shows escBan.
 */
using UnityEngine;

public class HomePage : Windows
{

    //背景音乐↓
    public GameObject music;
    //escban
    public GameObject escBan;
    //背景音乐组件↓
    AudioSource mu;

    //判断是否是第一次加载背景音乐↓
    public static bool isFirst = true;

	void Start () {

        JiFenBan.defen = 0;
        if (isFirst)
        {
            mu = music.GetComponent<AudioSource>();
            mu.Play();

            DontDestroyOnLoad(music);

            isFirst = false;
        }

    }
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android&&Input.GetKeyDown(KeyCode.Escape))
        {
            escBan.SetActive(true);
        }
    }

    public void exitBtnClick()
    {
        Application.Quit();
    }
   
}
