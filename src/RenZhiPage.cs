using UnityEngine;

/// <summary>
/// Recognition page window; no behaviour of its own.
/// </summary>
public class RenZhiPage : Windows
{
    

    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
