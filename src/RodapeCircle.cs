/*
 * Switches the Icon's Image colour between two Inspector-set colours: Branco for FullCircle,
 * VerdeAlface for NoCircle.
 */
using UnityEngine;
using UnityEngine.UI;

public class RodapeCircle : MonoBehaviour
{
    //Cor para default
    public Color VerdeAlface;
    public Color Branco;

    //game objects
    public GameObject Icon;

    //Method
    public void FullCircle()
    {
        Icon.GetComponent<Image>().color = Branco;
    }

    public void NoCircle()
    {
        Icon.GetComponent<Image>().color = VerdeAlface;
    }
}
