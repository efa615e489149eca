/*
 * Loads an AudioClip from Resources and puts it on this object's AudioSource, adding one if none
 * exists. playTheSound then plays it, so setSound must run first.
 */
using UnityEngine;

public class PlayerSound : MonoBehaviour {

    //声音播放控制器
    private AudioSource source;

	// Use this for initialization
	void Start () {
	
	}

    public void setSound(string url)
    {
        //url: pic/JiChuRenShi/hudie
        //加载本地声音
        AudioClip clip = (AudioClip)Resources.Load(url, typeof(AudioClip));

        // If the clip fails to load, the method returns early and leaves source and its clip
        // unchanged.
        PlayAudioClip(clip);
    }

    void PlayAudioClip(AudioClip clip)
    {

        //判断是否有资源
        if (clip == null) { return; }

        //获取组件
        source = (AudioSource)(this.GetComponent("AudioSource"));

        //如果没有声音播放控制器
        if (source == null)
        {
            //增加一个声音播放控制器
            source = this.gameObject.AddComponent<AudioSource>();
        }

        source.clip = clip;

        //播放的范围
        source.minDistance = 1;
        source.maxDistance = 50;
        // Linear rolloff fades the volume from full at distance 1 to silent at distance 50.
        source.rolloffMode = AudioRolloffMode.Linear;
        source.transform.position = this.transform.position;
    }

    public void playTheSound()
    { 
        source.Play();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
