using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public GameObject shipModel;

    void Start()
    {
        GameManager.Player = this;
    }

    /// <summary>
    /// The current model, if any, is destroyed and an instance of prefab under the player takes its place.
    /// </summary>
    public void SetShipModel(GameObject prefab)
    {
        if (shipModel != null)
            Destroy(shipModel);
        shipModel = Instantiate(prefab, transform);
    }
}
