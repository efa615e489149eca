using UnityEngine;
using UnityEngine.UI;

public class JiFenBan : MonoBehaviour 
{
    public Text fen;

    /// <summary>
    /// Static, so the score is shared by every board and survives scene loads.
    /// </summary>
    public static int defen=0;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

        // Clamped every frame, so the score shown never drops below zero.
        if (defen < 0)
        {
            defen = 0;
        }
        // Saved for DeFenKuang, which shows the last score reached.
        PlayerPrefs.SetInt("fen", defen);
        fen.text = string.Empty + defen;
	}
}
