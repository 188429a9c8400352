/*
 * Runs one level of a jumping game and keeps the game state in PlayerPrefs keys that the other
 * scripts read. Start resets the combo, state, lives and related keys for a fresh attempt. Each
 * frame, Update turns a combo of 10 into an extra life and sets the state to "Fin" when lives drop
 * below zero. When points reach zero with lives left, it unlocks the next level and records stars.
 * A mouse press advances the jump step, plays a random clip, and starts the jump coroutines and
 * mesh animations. Landing on a "Suelo" collider resets the step.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Saltarin : MonoBehaviour
{
	/// <summary>
	/// Jump counter: 0 on the ground, 1 after the first press and 2 after the second. At 2, presses
	/// are ignored until a "Suelo" collision sets it back to 0.
	/// </summary>
	public int SaltoStep;

	public GameObject Viento;

	private bool Colocado;

	private bool touchado;

	public Transform Rotacion;

	public int PuntosNivel;

	public AudioClip sonido1;

	public AudioClip sonido2;

	public AudioClip sonido3;

	public AudioClip sonido4;

	public AudioClip Combo;

	public int Level;

	public int Randomizado;

	private bool caido;

	public GameObject BarreraIzq;

	public GameObject BarreraDer;

	public GameObject MeshCentral;

	public GameObject MeshDer;

	public GameObject MeshIzq;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Combo", 0);
		PlayerPrefs.SetString("Estado", "Iniciando");
		PlayerPrefs.SetInt("Vidas", 3);
		PlayerPrefs.SetFloat("TiempoDeSaque", 2);
		PlayerPrefs.SetInt("Rojo", 0);
	}

	public virtual void Update()
	{
		// Example: with Combo at 10 and 2 lives, the clip plays, Combo returns to 0 and Vidas
		// becomes 3.
		if (PlayerPrefs.GetInt("Combo") >= 10)
		{
			GetComponent<AudioSource>().PlayOneShot(Combo);
			PlayerPrefs.SetInt("Combo", 0);
			PlayerPrefs.SetInt(
				"Vidas",
				PlayerPrefs.GetInt("Vidas") + 1);
		}
		if (PlayerPrefs.GetInt("Vidas") < 0)
		{
			PlayerPrefs.SetString("Estado", "Fin");
		}
		// This check runs on every frame while the condition holds, and each such frame starts
		// another LevelSuperado coroutine.
		if (PlayerPrefs.GetInt("Puntos") == 0 && PlayerPrefs.GetInt("Vidas") >= 0)
		{
			StartCoroutine(LevelSuperado());
			// Example: at Level 2 with LevelDesbloqueado 2, the key becomes 3; a higher stored
			// value is kept.
			if (PlayerPrefs.GetInt("LevelDesbloqueado") <= Level)
			{
				PlayerPrefs.SetInt(
					"LevelDesbloqueado",
					Level + 1);
			}
			// The stars are the lives left, and are only ever raised too.
			if (PlayerPrefs.GetInt("StarsLevel" + Level) < PlayerPrefs.GetInt("Vidas"))
			{
				PlayerPrefs.SetInt("StarsLevel" + Level, PlayerPrefs.GetInt("Vidas"));
			}
		}
		if (Input.GetMouseButtonDown(0) && SaltoStep != 2)
		{
			// The 1 case is checked before the 0 case so one press moves only one step. In the
			// other order, a press at 0 would jump straight to 2.
			if (SaltoStep == 1)
			{
				SaltoStep = 2;
			}
			if (SaltoStep == 0)
			{
				SaltoStep = 1;
			}
			// The integer overload excludes the upper bound, so this yields 1 to 4, one value per
			// clip.
			Randomizado = UnityEngine.Random.Range(1, 5);
			if (Randomizado == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(sonido1);
			}
			if (Randomizado == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(sonido2);
			}
			if (Randomizado == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(sonido3);
			}
			if (Randomizado == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(sonido4);
			}
			StartCoroutine(Salto());
			StartCoroutine(BarreraIzq.GetComponent<BarrerasLados>().Salto());
			StartCoroutine(BarreraDer.GetComponent<BarrerasLados>().Salto());
			MeshCentral.GetComponent<BarrAnim>().ActivaAnim();
			MeshDer.GetComponent<BarrAnim>().ActivaAnim();
			MeshIzq.GetComponent<BarrAnim>().ActivaAnim();
		}
	}

	public virtual IEnumerator LevelSuperado()
	{
		// The state becomes "Superado" only after a three-second wait.
		yield return new WaitForSeconds(3);
		PlayerPrefs.SetString("Estado", "Superado");
	}

	public virtual void OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.tag == "Suelo")
		{
			// Clearing the step lets the next press count as a new first jump.
			SaltoStep = 0;
			MeshCentral.GetComponent<BarrAnim>().DesactivaSalto();
			MeshDer.GetComponent<BarrAnim>().DesactivaSalto();
			MeshIzq.GetComponent<BarrAnim>().DesactivaSalto();
		}
	}

	public virtual IEnumerator Salto()
	{
		// Adds a random delay of under 0.05 seconds before the impulse.
		yield return new WaitForSeconds(UnityEngine.Random.Range(0, 0.05f));
		PlayerPrefs.SetInt("Salto", 0);
		Instantiate(
			Viento,
			new Vector3(2.39f, transform.position.y, transform.position.z+1.7f),
			Quaternion.identity);
		// Vertical speed is set directly to 6 while x and z are kept. A second jump therefore
		// starts at the same upward speed however fast the body is falling.
		GetComponent<Rigidbody>().velocity = new Vector3(
			GetComponent<Rigidbody>().velocity.x,
			6,
			GetComponent<Rigidbody>().velocity.z);
	}
}
