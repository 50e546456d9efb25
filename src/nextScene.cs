using UnityEngine;
using UnityEngine.SceneManagement;

public class nextScene : MonoBehaviour
{
    public string scene;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true every frame the key is held, not once per press.
        if (Input.GetKey("p"))
        {
            SceneManager.LoadScene(scene);
        }
    }
}
