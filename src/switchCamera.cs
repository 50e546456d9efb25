/*
 * Cuts between cameras at random intervals: each cut enables one randomly chosen camera, disables
 * the rest, and then waits 0 to 100 seconds for the next.
 */
using UnityEngine;

public class switchCamera : MonoBehaviour
{
    public Camera[] cameras;
    private float cutTimer;
    public float cutTime;

    void Start()
    {
        cameras[0].enabled = true;
    }
    void Update()
    {
        cutTimer += Time.deltaTime;
        if (cutTimer >= cutTime)
        {
            int chosen = Random.Range(0, cameras.Length);
            Debug.Log("CUT to camera " + chosen);
            for (int j = 0; j < cameras.Length; j++) cameras[j].enabled = chosen == j;
            cutTimer = 0;
            cutTime = Random.Range(0f, 100f);
        }

    }
}
