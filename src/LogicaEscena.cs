using UnityEngine;

public partial class LogicaEscena : MonoBehaviour
{
    public GameObject prefabPared1;
    private Disparo disparo;

    private void Awake() // Se asignan valores de variables
    {
        // Assumes one Disparo exists in the scene; if none is found, Disparar throws on every shot.
        disparo = FindObjectOfType<Disparo>();
    }

    void Start()
    {
        // Calls by name, so renaming Disparar silently stops firing; first volley at zero seconds,
        // then every eight.
        InvokeRepeating("Disparar", 0.0f, 8.0f);
    }

    public void Disparar()
    {
        Instantiate(prefabPared1);
        disparo.Disparar();
    }
}
