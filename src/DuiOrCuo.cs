/*
 * Shows a right or wrong result. viewInfo activates this object, shows the matching yes or no
 * image, moves the shared JiFenBan.defen score by one and plays that image's AudioSource,
 * vibrating on a wrong answer. animOver then hides the panel and, only after a right answer, asks
 * pp to load gotoName.
 */
using UnityEngine;
using UnityEngine.UI;

public class DuiOrCuo : MonoBehaviour {

    public Text viewTxt;

    public Windows pp;

    private int thisType;//0--》胜利

    public Image yes;

    public Image no;

    public string gotoName=string.Empty;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void viewInfo(int type)
    { 
        gameObject.SetActive(true);
        thisType = type;
        if (type == 0)
        {
            viewTxt.text = "对了";
            yes.gameObject.SetActive(true);
            no.gameObject.SetActive(false);
            JiFenBan.defen++;
            yes.gameObject.GetComponent<AudioSource>().Play();
        }
        else
        {
            viewTxt.text = "错了";
            yes.gameObject.SetActive(false);
            no.gameObject.SetActive(true);
            // The score may go below zero here; JiFenBan's Update sets it back to 0.
            JiFenBan.defen--;

            no.gameObject.GetComponent<AudioSource>().Play();

            Handheld.Vibrate();
        }
        
    }

    public void animOver()
    {
        gameObject.SetActive(false);
        // thisType keeps the type from the last viewInfo call, so animOver should follow it.
        if (thisType == 0)
        {
            pp.gotoNextPage(gotoName);
        }
        
    }

	
}
