using UnityEngine;

public class lightUpDown : MonoBehaviour
{
    public float topHeight, timeMod;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Height bounces between 0 and topHeight; a timeMod of 2 doubles the speed.
        transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time * timeMod, topHeight), transform.position.z);
    }
}
