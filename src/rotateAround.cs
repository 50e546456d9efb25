using UnityEngine;

public class rotateAround : MonoBehaviour
{
    public float speed;
	public Transform target;
	
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		// Aiming comes before the move, so the facing lags by one frame's orbit step.
		transform.LookAt(target);
        transform.RotateAround(Vector3.zero, Vector3.up, speed * Time.deltaTime);   // orbit
    }
}
