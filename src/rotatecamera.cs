using UnityEngine;

public class rotatecamera : MonoBehaviour
{
    public float speed;
	public Transform target;
	
    // Start is called before the first frame update
    void Start()
    {
        // Start overrides the Inspector speed; the orbit is one degree per second around the world
        // origin.
        speed = 1f;
    }

    // Update is called once per frame
    void Update()
    {
		transform.LookAt(target);
        transform.RotateAround(Vector3.zero, Vector3.up, speed * Time.deltaTime);   // orbit
    }
}
