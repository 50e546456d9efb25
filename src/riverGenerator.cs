/*
 * Has empty Start and Update, so it adds no behaviour.
 */
using UnityEngine;

public class riverGenerator : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
