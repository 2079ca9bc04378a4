/*
 * Drives a CharacterController forward at a fixed speed, turning at 90 degrees per second toward a
 * random horizontal heading picked on a timer, and jumps back to puntoInicio on any trigger
 * contact.
 */
using UnityEngine;

public partial class RandomMovement : MonoBehaviour {
	public GameObject puntoInicio;
	private CharacterController _characterController;
	private Vector3 direccion;
	
	public float velocidad = 7f;
	public float tiempoCambioDireccion = 5f;
	void Start () {
		_characterController = GetComponent<CharacterController>();
		// The interval is read once here, so later changes to tiempoCambioDireccion do not change
		// the timing.
		InvokeRepeating("CambiarDireccion",0f, tiempoCambioDireccion);
	}
	
	void Update () {
		transform.forward = Vector3.RotateTowards(transform.forward, direccion, (90 * Mathf.Deg2Rad) * Time.deltaTime, 0.0f); 
		_characterController.SimpleMove(transform.forward*velocidad);

	}

	void OnTriggerEnter(){
		transform.position = puntoInicio.transform.position;
	}

	void CambiarDireccion(){
		Vector2 tempDireccion = Random.insideUnitCircle;
		tempDireccion.Normalize();
		direccion = new Vector3(tempDireccion.x,0f,tempDireccion.y);
	}
}
