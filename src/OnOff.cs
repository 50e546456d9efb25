/*
 * Randomly blinks this object's children: after a random wait of 10 to 300 seconds, every direct
 * child flips between active and inactive, and then a new wait is drawn.
 */
using UnityEngine;

public class OnOff : MonoBehaviour
{
    private float clicker = 0f;
    private float clicktime;
    void Start()
    {
        clicktime = Random.Range(10f, 300f);
    }

    void Update()
    {
        clicker = clicker + Time.deltaTime;
        if (clicker > clicktime)
        {
            clicker = 0f;
            clicktime = Random.Range(10f, 300f);
            foreach (Transform child in this.transform)
            {
                if (child.gameObject.activeSelf) child.gameObject.SetActive(false);
                else if (!child.gameObject.activeSelf) child.gameObject.SetActive(true);
            }
        }
    }
}
