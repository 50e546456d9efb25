/*
 * Pulses the attached Light's intensity between 0 and a per-object peak of 2.85 to 3.15.
 */
using UnityEngine;

public class quickOnOff : MonoBehaviour
{
    private float clicker = 0f;
    private float clicktime;

    void Start()
    {
        clicktime = Random.Range(0.95f, 1.05f) * 3f;
    }

    void Update()
    {
        gameObject.GetComponent<Light>().intensity = Mathf.PingPong(Time.time, clicktime);
    }
}
