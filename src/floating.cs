using UnityEngine;

public class floating : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        
    }
}
