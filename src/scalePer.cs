using UnityEngine;

public class scalePer : MonoBehaviour
{
	private float updatecount = 0.01f;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate (Vector3.up * Time.deltaTime * -8f);
		transform.localScale += new Vector3 (updatecount, updatecount, updatecount);
		transform.position += new Vector3 (0f, -updatecount / 2f, 0f);
		// Growth compounds 1% per frame, not per second: after 100 frames the step is about 0.027.
		updatecount = updatecount * 1.01f;

	}
}
