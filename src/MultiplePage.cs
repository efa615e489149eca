using UnityEngine;

/// <summary>
/// Multiple-choice page window; behaviour lives in Question and Answers.
/// </summary>
public class MultiplePage : Windows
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
