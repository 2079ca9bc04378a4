/*
 * Creates a projectile from a prefab and moves it to the firing point's position.
 */
using UnityEngine;

public partial class Disparo : MonoBehaviour

{
    public GameObject prefabProyectil;
    public GameObject puntoDisparo;

    public void Disparar()
    {
        GameObject proyectil = Instantiate(prefabProyectil);
        // Only position is copied, so the projectile keeps the prefab's own rotation.
        proyectil.transform.position = puntoDisparo.transform.position;
    }
}
