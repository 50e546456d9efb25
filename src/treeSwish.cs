/*
 * Sways the object back and forth around its starting rotation by a random offset of up to 40
 * degrees per axis, at a random speed.
 */
using UnityEngine;

public class treeSwish : MonoBehaviour
{

    public float speed;
    public float angleX, angleY, angleZ;
    private float angleCounter;
    private Quaternion startRotation, endRotation;

    // Start is called before the first frame update
    void Start()
    {
        speed = Random.Range(0.05f, 0.5f);
        angleX = Random.Range(-40f, 40f);
        angleY = Random.Range(-40f, 40f);
        angleZ = Random.Range(-40f, 40f);
        startRotation = transform.rotation;
        endRotation = Quaternion.Euler(startRotation.eulerAngles.x + angleX, startRotation.eulerAngles.y + angleY, startRotation.eulerAngles.z + angleZ);
    }

    // Update is called once per frame
    void Update()
    {
        angleCounter += Time.deltaTime * speed;
        // Lerp with a small factor covers a fraction of the remaining angle each frame, so the
        // motion slows as it nears the target.
        transform.rotation = Quaternion.Lerp(transform.rotation, endRotation, Time.deltaTime * speed);

        float subX = transform.rotation.eulerAngles.x - endRotation.eulerAngles.x;
        float subZ = transform.rotation.eulerAngles.z - endRotation.eulerAngles.z;

        float small = 0.5f;

        // Only X and Z are checked; once both are within 0.5 degrees, the offsets flip sign (for
        // example, +20 on X becomes -20), which mirrors the target.
        if (Mathf.Abs(subX) <= small && Mathf.Abs(subZ) <= small)
        {
            angleCounter = 0;
            angleX = -angleX;
            angleY = -angleY;
            angleZ = -angleZ;
            endRotation = Quaternion.Euler(startRotation.eulerAngles.x + angleX, startRotation.eulerAngles.y + angleY, startRotation.eulerAngles.z + angleZ);

        }

    }
}
