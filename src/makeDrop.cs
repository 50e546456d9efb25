/*
 * Scatters random copies of four prefabs around the origin on start, then reloads the active scene
 * after 10 to 50 seconds, which runs Start again with a fresh layout.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class makeDrop : MonoBehaviour
{
	public GameObject one, two, three, fourMore;
	public int randomRange;
	private float cutTimer;
	public float cutTime;

	// Start is called before the first frame update
	void Start()
	{
		// Overwrites any inspector value, so the reload delay is always drawn here.
		cutTime = Random.Range(10f, 50f);
		// Integer Random.Range excludes its maximum: 1 to 4 copies, x and z from -randomRange to
		// randomRange-1, y from 0 to 2*randomRange-1, each axis tilted 0 to 9 degrees.
		for (int i = Random.Range(1, 5); i > 0; i--) Instantiate(one, new Vector3(Random.Range(-randomRange, randomRange), Random.Range(0, randomRange * 2), Random.Range(-randomRange, randomRange)), Quaternion.Euler(Random.Range(0, 10), Random.Range(0, 10), Random.Range(0, 10)));
		for (int i = Random.Range(1, 5); i > 0; i--) Instantiate(two, new Vector3(Random.Range(-randomRange, randomRange), Random.Range(0, randomRange * 2), Random.Range(-randomRange, randomRange)), Quaternion.Euler(Random.Range(0, 10), Random.Range(0, 10), Random.Range(0, 10)));
		for (int i = Random.Range(1, 5); i > 0; i--) Instantiate(three, new Vector3(Random.Range(-randomRange, randomRange), Random.Range(0, randomRange * 2), Random.Range(-randomRange, randomRange)), Quaternion.Euler(Random.Range(0, 10), Random.Range(0, 10), Random.Range(0, 10)));
		// fourMore gets 2 to 9 copies.
		for (int i = Random.Range(2, 10); i > 0; i--) Instantiate(fourMore, new Vector3(Random.Range(-randomRange, randomRange), Random.Range(0, randomRange * 2), Random.Range(-randomRange, randomRange)), Quaternion.Euler(Random.Range(0, 10), Random.Range(0, 10), Random.Range(0, 10)));

	}

	// Update is called once per frame
	void Update()
	{

		cutTimer += Time.deltaTime;
		if (cutTimer >= cutTime)
		{
			cutTimer = 0;
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}
	}
}
