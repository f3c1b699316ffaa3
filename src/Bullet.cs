/*
 * Handles bullet contacts. A trigger contact destroys both the bullet and whatever it touched. A
 * physical collision destroys the other object only when its name is exactly "enemy", and the
 * bullet always destroys itself.
 */
using UnityEngine;
public class Bullet : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        Debug.Log("Trigger : " + col.gameObject.tag);
        Destroy(col.gameObject);
        Destroy(gameObject);

    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("OnCollisionEnter ");
        if (col.gameObject.name == "enemy")
        {
            Debug.Log("bullet wasted -- > ");
            Destroy(col.gameObject);
            Destroy(gameObject);
        }
        else
        {
            Debug.Log("bullet wasted -- > ");
            Destroy(gameObject);
        }
    }
}
