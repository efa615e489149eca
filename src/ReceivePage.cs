/*
 * Fills the panel's questions and pictures once, when it starts.
 */
using UnityEngine;


/// <summary>
/// 回收物体面板的脚本
/// </summary>

public class ReceivePage : Windows
{
    public RQuestion question;
    
    void Start()
    {
        question.resetInfo();
    }
   
   
    void Update()
    {
      
    }
}
