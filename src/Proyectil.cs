using UnityEngine;

public partial class Proyectil : MonoBehaviour
{
    private GameObject paredImpactada;

    void Start()
    {
        Invoke("DestruirProyectil", 6.0f);
    }

    private void FixedUpdate()  // Metodo physics
    {
        // Uses deltaTime inside FixedUpdate, which gives the fixed step, so speed is five units
        // per second.
        Vector3 desplazamiento = new Vector3(0.0f, 0.0f, Time.deltaTime * 5f);
        transform.position = transform.position + desplazamiento;
    }

    private void OnCollisionEnter(Collision collision)
    {
        bool pared;

        pared = collision.gameObject.CompareTag("Pared");
        // Only the first wall hit is kept and recolored; later wall collisions are ignored.
        if (paredImpactada == null)
        {
            //El if bool es igual al tag
            if (pared == true)
            {
                //Asignamos el elemento tocado con el que hemos colisionado
                paredImpactada = collision.gameObject;

                //Cambiar color de proyectil
                GetComponent<MeshRenderer>().material.color = Color.red;

                //Cambiar color de paredImpactada
                paredImpactada.GetComponent<MeshRenderer>().material.color = Color.red;
            }
        }
    }

//Metodo invok para destruir el proyectil
    private void DestruirProyectil()
    {
        // Destroy is deferred to the end of the frame, so the wall below is still destroyed.
        Destroy(gameObject);

        //Destruir pared impactada
        if (paredImpactada != null)
        {
            Destroy(paredImpactada);
        }
    }
}
