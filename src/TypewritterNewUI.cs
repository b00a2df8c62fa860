/*
 * Appends myText to label one character every letterPause seconds, playing sound per letter if it
 * is set. Once label equals myText, it calls receptorDialogo.WaitingForPress. Label must start
 * empty, or the equality check never matches.
 */
using UnityEngine;
using System.Collections;

public class TypewritterNewUI : MonoBehaviour {
    int counter = 3;
    public AudioClip  sound; // sonido que se reproduce una vez por letra
    public string myText;
    public UnityEngine.UI.Text label;
    public float letterPause = 0.2f;
    public dialogueTrigger receptorDialogo;
   
   
   




	// Use this for initialization
	void Start () {



        StartCoroutine(TypeText());
	}



    IEnumerator TypeText()
    {
        foreach (char letter in myText.ToCharArray())
        {
            label.text += letter;

            if (sound)
            {
                audio.PlayOneShot(sound);
            }

        yield return new WaitForSeconds( letterPause);
        if(label.text == myText)
        {
            Debug.Log("OK TODO DONE");
            receptorDialogo.WaitingForPress();
            StopCoroutine("TypeText");
        }
        }
    }
}
