/*
 * Spawns a random Resources jewel, numbered 0 to 47, at start and every newTime seconds; it grows
 * from zero scale and is destroyed after 30 seconds.
 */
using UnityEngine;

public class makeZoom : MonoBehaviour
{

	public float newTime;
	private float timer;
	void Start ()
	{
		Make ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer = timer + Time.deltaTime;
		if (timer > newTime) {
			Make ();
		}
	}

	void Make ()
	{
		GameObject newjewel = Instantiate (Resources.Load<GameObject> ("jewels/" + Random.Range (0, 48)));
		newjewel.transform.localScale = Vector3.zero;
		newjewel.AddComponent<scalePer> ();
		Destroy (newjewel, 30f);
		timer = 0;
	}
}
