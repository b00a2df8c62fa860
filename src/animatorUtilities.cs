/*
 * Public one-line helpers that destroy, deactivate or activate this component's GameObject.
 */
using UnityEngine;

public class animatorUtilities : MonoBehaviour {


    public void DestroyThis()
    {
        Destroy(gameObject);
    }
    public void DisableThis()
    {
        gameObject.SetActive(false);
    }
    public void ActivateThis()
    {
        gameObject.SetActive(true);
    }
}
