/*
 * Starting one second after Start and then every 1.5 seconds, spawns a random prefab from yueqis
 * under this object. It is placed at local y 0 and a random integer x from -500 to 499.
 */
using UnityEngine;

public class ViewYinFu : MonoBehaviour
{

    public GameObject[] yueqis;//乐器
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("viewYueQiPIc", 1f, 1.5f);
    }



    public void viewYueQiPIc()
    {
        int num = Random.Range(0, yueqis.Length);
        GameObject go = Instantiate(yueqis[num]);
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = new Vector3(Random.Range(-500, 500), 0, 0);
    }

    void Update()
    {
	
    }
}
