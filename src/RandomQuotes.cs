/*
 * Shows one entry, picked uniformly from quotes, in this object's UI Text.
 */
using UnityEngine;

public class RandomQuotes : MonoBehaviour {
    public string[] quotes;
    public void RandomizeQuote()
    {
        int randPlay = Random.Range(0, quotes.Length);
        GetComponent<UnityEngine.UI.Text>().text = quotes[randPlay];

    }

}
