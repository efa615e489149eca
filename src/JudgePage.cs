using UnityEngine;

/// <summary>
/// Judge page window; behaviour lives in the question scripts.
/// </summary>
public class JudgePage : Windows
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
