using UnityEngine;
using UnityEngine.UI;

public class DeFenKuang : MonoBehaviour {

    public Text defen;

	// Use this for initialization
	void Start () {
        // Shows the score saved under "fen", or 0 if none has been saved.
        defen.text = string.Empty + PlayerPrefs.GetInt("fen", 0);
	}
	
	

	// Update is called once per frame
	void Update () {
	
	}
}
