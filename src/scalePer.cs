using UnityEngine;

public class scalePer : MonoBehaviour
{
	private float growth = 0.01f;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (Vector3.up * Time.deltaTime * -8f);
		transform.localScale += new Vector3 (growth, growth, growth);
		transform.position += new Vector3 (0f, -growth / 2f, 0f);
		// Growth compounds 1% per frame, not per second: after 100 frames the step is about 0.027.
		growth = growth * 1.01f;

	}
}
