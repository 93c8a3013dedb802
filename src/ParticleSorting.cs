/*
 * Puts this object's particle renderer on sorting layer ID 0, with an order set in the Inspector,
 * which decides how it draws against other sprites.
 */
using UnityEngine;

public class ParticleSorting : MonoBehaviour
{
    public int sortingOrder = 3;
    
    void Start()
    {
        gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerID = 0;
        gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortingOrder;
    }

    void Update()
    {
    }
}
