/*
 * Unity behaviours that pass state mostly through PlayerPrefs keys rather than through references.
 * Ball reads NivelDificultad and writes Vidas, Combo and Rojo. Comba writes Level and reads
 * Estado. Combo and Combo2 poll Combo every frame. Ball finds the objects named Combo and Combo2
 * when it starts and calls ChangeText on both after each change to Combo, which is how a save or a
 * conceded goal reaches those displays. The other classes stand alone: effects that fade and
 * remove themselves after one second, scene loaders, a car that loops along z, and a coroutine
 * that makes a body jump.
 */
using UnityEngine;

[System.Serializable]
public class Desvanecer : MonoBehaviour {

    // Use this for initialization
    public void Start()
    {
        // Each axis is written back separately because eulerAngles returns a copy. The object ends
        // with x and z rotation at zero and a fixed y angle.
        Vector3 angulos = transform.eulerAngles;
        angulos.x = 0;
        transform.eulerAngles = angulos;

        angulos = transform.eulerAngles;
        angulos.z = 0;
        transform.eulerAngles = angulos;

        angulos = transform.eulerAngles;
        angulos.y = 202.7335f;
        transform.eulerAngles = angulos;

        // Update takes 0.6 off alpha per second, so in the one second before removal alpha drops
        // by 0.6, for example from 1 to 0.4.
        Destroy(gameObject, 1);
    }

    // Update is called once per frame
    public void Update ()
    {
        Color color = GetComponent<Renderer>().material.color;
        color.a = GetComponent<Renderer>().material.color.a - 0.6f*Time.deltaTime;
        GetComponent<Renderer>().material.color = color;
    }
}
[System.Serializable]
public class SubirDesvanecer : MonoBehaviour {

    public void Start()
    {
        // The effect always appears at the same world position and rotation, whatever position it
        // was spawned at.
        Vector3 posicion = transform.position;
        posicion.x = -2.22f;
        transform.position = posicion;

        posicion = transform.position;
        posicion.y = -1.34f;
        transform.position = posicion;

        posicion = transform.position;
        posicion.z = -5.2f;
        transform.position = posicion;

        Vector3 angulos = transform.eulerAngles;
        angulos.x = 0;
        transform.eulerAngles = angulos;

        angulos = transform.eulerAngles;
        angulos.z = 0;
        transform.eulerAngles = angulos;

        angulos = transform.eulerAngles;
        angulos.y = 202.7335f;
        transform.eulerAngles = angulos;

        Destroy(gameObject, 1);
    }

    public void Update()
    {
        // Each second the object rises 1 unit and each scale axis shrinks by 0.1, while alpha
        // fades at the same rate as in Desvanecer.
        Vector3 posicion = transform.position;
        posicion.y = transform.position.y + 1*Time.deltaTime;
        transform.position = posicion;

        Vector3 escala = transform.localScale;
        escala.x = transform.localScale.x - 0.1f*Time.deltaTime;
        transform.localScale = escala;

        escala = transform.localScale;
        escala.y = transform.localScale.y - 0.1f*Time.deltaTime;
        transform.localScale = escala;

        escala = transform.localScale;
        escala.z = transform.localScale.z - 0.1f*Time.deltaTime;
        transform.localScale = escala;

        Color color = GetComponent<Renderer>().material.color;
        color.a = GetComponent<Renderer>().material.color.a - 0.6f*Time.deltaTime;
        GetComponent<Renderer>().material.color = color;
    }
}
[System.Serializable]
public class Ball : MonoBehaviour {

    /// <summary>
    /// HaMuerto marks the ball as finished, so saves and bounce sounds no longer count. MetidoGol
    /// makes a goal count at most once.
    /// </summary>
    public bool Parada = false;  
    public AudioClip Palo;
    public AudioClip Bote;
    public AudioClip ParadaSound;
    public AudioClip Saque;
    public AudioClip Fail;
    public GameObject Gota;
    private GameObject ComboObj;
    private GameObject ComboObj2;
    private bool HaMuerto = false;
    private bool MetidoGol = false;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. The setup below runs on the first frame, and
    /// the ball finishes five seconds later.
    /// </summary>
    public System.Collections.IEnumerator Start()
    {

       // These lookups must find objects with exactly these names, because the collision and
       // trigger handlers call into them without checks.
       ComboObj = GameObject.Find("Combo");
       ComboObj2 = GameObject.Find("Combo2");
       GetComponent<AudioSource>().PlayOneShot(Saque, 1);
       Vector3 posicion = transform.position;
       // The ball starts at a random z offset of up to 0.9 either way from where it was spawned.
       posicion.z = transform.position.z + Random.Range(-0.9f, 0.9f);
       transform.position = posicion;

       Vector3 velocidad;

       // A difficulty of 1 to 4 adds a random push to the velocity. Any other value leaves the
       // velocity unchanged. At level 1, x drops by 12 to 15 and y changes by between -11 and +6,
       // because the range is negated.
       if(PlayerPrefs.GetInt ("NivelDificultad") == 1)
       {
           
           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.x = velocidad.x + -Random.Range(12f, 15f);
           GetComponent<Rigidbody>().velocity = velocidad;

           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.y = velocidad.y + -Random.Range(-6f, 11f);
           GetComponent<Rigidbody>().velocity = velocidad;

       }

       if(PlayerPrefs.GetInt ("NivelDificultad") == 2)
       {
           
           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.x = velocidad.x + -Random.Range(10f, 16f);
           GetComponent<Rigidbody>().velocity = velocidad;

           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.y = velocidad.y + -Random.Range(-7f, 9f);
           GetComponent<Rigidbody>().velocity = velocidad;

       }
       if(PlayerPrefs.GetInt ("NivelDificultad") == 3)
       {
           
           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.x = velocidad.x + -Random.Range(10f, 17f);
           GetComponent<Rigidbody>().velocity = velocidad;

           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.y = velocidad.y + -Random.Range(-8f, 7f);
           GetComponent<Rigidbody>().velocity = velocidad;

       }
       if(PlayerPrefs.GetInt ("NivelDificultad") == 4)
       {
           
           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.x = velocidad.x + -Random.Range(11f, 17f);
           GetComponent<Rigidbody>().velocity = velocidad;

           velocidad = GetComponent<Rigidbody>().velocity;
           velocidad.y = velocidad.y + -Random.Range(-9f, 7f);
           GetComponent<Rigidbody>().velocity = velocidad;

       }
        // If nothing has ended the ball earlier, it is marked finished after 5 seconds.
        yield return new WaitForSeconds(5);
       HaMuerto = true;
    }

    public void Update ()
    {
        // Once HaMuerto is true, Muerte runs every frame. It fades alpha by 0.6 per second and
        // requests a 2 s delayed destroy on each call.
        if (HaMuerto == true)
            Muerte();
    }
    public void Muerte()
    {
        Destroy(gameObject, 2);
           Color color = GetComponent<Renderer>().material.color;
           color.a = GetComponent<Renderer>().material.color.a - 0.6f*Time.deltaTime;
           GetComponent<Renderer>().material.color = color;
    }
    
    public void OnCollisionEnter(Collision Col)
    { 
        // A save counts only while the ball is still live. It raises Combo only when Vidas is
        // below 3, and it always spawns Gota and ends the ball.
        if (Col.gameObject.tag == "Portero" && HaMuerto == false)
        {
            if (PlayerPrefs.GetInt ("Vidas") < 3)
            {
                PlayerPrefs.SetInt("Combo", PlayerPrefs.GetInt("Combo") + 1);
                ComboObj.GetComponent<Combo>().ChangeText();
                ComboObj2.GetComponent<Combo2>().ChangeText();
            }
            Instantiate (this.Gota, transform.position, Quaternion.identity);
            GetComponent<AudioSource>().PlayOneShot(ParadaSound, 1);
             HaMuerto = true;
        }
        if(Col.gameObject.tag == "Palos")
        { 
            GetComponent<AudioSource>().PlayOneShot(Palo, 1);
        }
        if(Col.gameObject.tag == "Suelo" && HaMuerto == false)
        {
            GetComponent<AudioSource>().PlayOneShot(Bote, 1);
        }
        // Hitting this wall sets x velocity to 1 and sets MetidoGol, so a later pass through
        // DetecGol is not counted as a goal.
        if (Col.gameObject.tag == "ParedInvisible")
        {
            Vector3 velocidad = GetComponent<Rigidbody>().velocity;
            velocidad.x = 1;
            GetComponent<Rigidbody>().velocity = velocidad;
            HaMuerto = true;
            MetidoGol = true;
        }
    }


    public void OnTriggerEnter(Collider Col)
   {
       // A conceded goal is counted once per ball: it sets Rojo, takes one from Vidas and zeroes
       // Combo. ChangeText then sees 0, so both displays show their fail state if a combo was
       // showing.
       if (Col.gameObject.tag == "DetecGol" && MetidoGol == false)
       {
           PlayerPrefs.SetInt("Rojo", 1);
           MetidoGol = true;
           GetComponent<AudioSource>().PlayOneShot(Fail, 1);
           PlayerPrefs.SetInt("Vidas", PlayerPrefs.GetInt("Vidas")-1);
           PlayerPrefs.SetInt("Combo", 0);
           ComboObj.GetComponent<Combo>().ChangeText();
           ComboObj2.GetComponent<Combo2>().ChangeText();
       }
   }   

}
[System.Serializable]
public class BarrerasLados : MonoBehaviour {

    public GameObject Viento;

    public void Start ()
    {
    }

    public void Update ()
    {
    }

    public System.Collections.IEnumerator Salto()
    {
        
        // After a random delay of up to 0.05 s, Viento is spawned at a fixed x, at this body's
        // height and 1.7 ahead in z, and the body's vertical speed is set to 6.
        yield return new WaitForSeconds(Random.Range(0, 0.05f));
        Instantiate(this.Viento, new Vector3(2.39f, transform.position.y, transform.position.z + 1.7f), Quaternion.identity);
        Vector3 velocidad = GetComponent<Rigidbody>().velocity;
        velocidad.y = 6;
        GetComponent<Rigidbody>().velocity = velocidad;
        

    }
}
[System.Serializable]
public class CAMBAS : MonoBehaviour {

    public void Start ()
    {
    }

    public void Update ()
    {
    }

    public void Retry ()
    {
        // Loads the scene named Motor.
        Application.LoadLevel("Motor");
    }
}
[System.Serializable]
public class CanvasMenuprincipal : MonoBehaviour {

    /// <summary>
    /// Touch input is ignored until ActivaTouch has been called.
    /// </summary>
    private bool Activado = false;

    public void Start ()
    {
    }

    public void ActivaTouch()
    {
        Activado = true;
    }

    public void Update ()
    {
        // GetMouseButton is true on every frame the button or touch is held, so a held press after
        // activation loads the scene named LevelSelector.
        if(Input.GetMouseButton(0) && Activado == true)
        {
            Application.LoadLevel("LevelSelector");
        }
    }

}
[System.Serializable]
public class CocheLEvel1 : MonoBehaviour {

    public GameObject Coche1;
    public GameObject Coche2;
    public GameObject Coche3;
    public AudioClip sonido;
    private bool sonado = false;
    public int tipoCoche;

    public void Start ()
    {
       // The integer Random.Range excludes its upper bound, so tipoCoche is 1, 2 or 3. This
       // overwrites any value set in the inspector.
       tipoCoche = Random.Range(1, 4);
    }
    public void Update ()
    {
        
        // The sound plays only once for each object. sonado stays true after the car is moved
        // back.
        if(transform.position.z > -15 && sonado == false)
        {
            GetComponent<AudioSource>().PlayOneShot(sonido, 0.3f);
            sonado = true;
        }
       Vector3 posicion = transform.position;
       // The car moves 6 units per second along +z. Past z 30 it is moved back to a random z,
       // spawns its replacement and removes itself one second later.
       posicion.z = transform.position.z + 6*Time.deltaTime;
       transform.position = posicion;
          
       if(transform.position.z > 30)
       {
           int nuevaZ = Random.Range(-20, -200);
           posicion = transform.position;
           posicion.z = nuevaZ;
           transform.position = posicion;
           Insta();

       }
        
    }

    /// <summary>
    /// Clones the prefab chosen by tipoCoche, using the prefab's own position and rotation.
    /// </summary>
    public void Insta()
    {
        if(tipoCoche == 1)
        {
            Instantiate(Coche1);
        }
        if(tipoCoche == 2)
        {
            Instantiate(Coche2);
        }
        if(tipoCoche == 3)
        {
            Instantiate(Coche3);
        }
        Destroy(gameObject, 1);
    }

   }
[System.Serializable]
public class Comba : MonoBehaviour {

    public int Level;
    public Animator anim;
    // Use this for initialization
    public void Start()
    {
       // Cambio first runs after 5 s and then every 5 s, starting from animation speed 1.1 and
       // Level 1.
       anim = GetComponent<Animator>();
       anim.speed = 1.1f;
       Level = 1;
       InvokeRepeating("Cambio", 5, 5);
    }
    // Update is called once per frame
    public void Update()
    {
       // Level is written to PlayerPrefs every frame, so other code reads the current level
       // without holding a reference.
       PlayerPrefs.SetInt ("Level", Level);
       
       // Once Estado reads Caido, the Parada parameter is set on every frame from then on.
       if(PlayerPrefs.GetString ("Estado") == "Caido")
       {
           anim.SetBool ("Parada", true);
       }
       
    }
    public void Cambio()
    {
       // Higher levels allow a larger random change of speed per step, from ±0.1 below 5 up to
       // ±0.3 from 15.
       if(Level < 5)
       {   
           anim.speed = anim.speed + Random.Range(-0.1f, 0.1f);
           Level++;
       }
       if(Level >= 5 && Level < 10)
       {
           anim.speed = anim.speed + Random.Range(-0.15f, 0.15f);
           Level++;
       }
       if(Level >= 10 && Level < 15)
       {
           anim.speed = anim.speed + Random.Range(-0.2f, 0.2f);
           Level++;
       }
       if(Level >= 15 && Level < 20)
       {
           anim.speed = anim.speed + Random.Range(-0.3f, 0.3f);
           Level++;
       }
       if(Level >= 20 && Level < 25)
       {
           anim.speed = anim.speed + Random.Range(-0.3f, 0.3f);
           Level++;
       }
       // Whatever the step, the speed stays between 0.7 and 1.4. Once Level reaches 25, only this
       // clamp runs.
       if(anim.speed > 1.4f)
       {
           anim.speed = 1.4f;
       }
       if(anim.speed < 0.7f)
       {
           anim.speed = 0.7f;
       }
    }
    
}
[System.Serializable]
public class Combo : MonoBehaviour {

    /// <summary>
    /// Combado is true while a combo count is on display. It gates both the fail message and the
    /// extra-goal message.
    /// </summary>
    private bool Combado = false;
    public AudioClip ComboSound;
    public AudioClip FailCombo;
   

    // Use this for initialization
    public void Start()
    {
       
    
    }

    // Update is called once per frame
    public void Update()
    {

      // Reaching a combo of 10 starts Vida every frame until it resets the combo after 0.8 s; only
      // the first run to end changes anything, because the rest find its text already gone.
      if(PlayerPrefs.GetInt ("Combo") > 9)
      {
            StartCoroutine("Vida");
      }
        
    }
    
    public void ChangeText()
    {
      // A positive Combo shows its count and plays a sound. Zero shows Combo Fail, but only if a
      // combo was on display.
      if(PlayerPrefs.GetInt ("Combo") > 0)
      { 
            Combado = true;
            GetComponent<TextMesh> ().text = "Combo X" + PlayerPrefs.GetInt ("Combo");
            GetComponent<AudioSource>().PlayOneShot(ComboSound, 1);
      }
      else
      {
            StartCoroutine("PonerFail");
      }

    }
    /// <summary>
    /// Shows red Combo Fail for 0.8 s, then clears the text and the colour. It does nothing when no
    /// combo was shown.
    /// </summary>
    public System.Collections.IEnumerator PonerFail()
    {
        if(Combado == true)
        {
            GetComponent<AudioSource>().PlayOneShot(FailCombo, 1);
            GetComponent<Renderer> ().material.color = Color.red;
            GetComponent<TextMesh>().text = "Combo Fail";
            yield return new WaitForSeconds (0.8f);
            GetComponent<Renderer> ().material.color = Color.white;
            GetComponent<TextMesh>().text = string.Empty;
            Combado = false;
        }
    }

    /// <summary>
    /// Runs only while a combo is on display. It shows green Extra Goal, then restores the colour
    /// after 0.8 s.
    /// </summary>
    public System.Collections.IEnumerator Vida()
    {
        if(Combado == true)
        {
            GetComponent<Renderer> ().material.color = Color.green;
            GetComponent<TextMesh>().text = "Extra Goal";
            yield return new WaitForSeconds (0.8f);
            GetComponent<Renderer> ().material.color = Color.white;
            // Clears only its own text: a save or a goal during the 0.8 s has put up another, which stays
            // with the combo it shows.
            if(GetComponent<TextMesh>().text == "Extra Goal")
            {
                GetComponent<TextMesh>().text = string.Empty;
                Combado = false;
                PlayerPrefs.SetInt("Combo", 0);
            }
        }

    }


}
/// <summary>
/// Does the same as Combo, but without sounds. Ball updates it alongside Combo, so the two texts
/// change together.
/// </summary>
[System.Serializable]
public class Combo2 : MonoBehaviour {

    private bool Combado = false;
   

    // Use this for initialization
    public void Start()
    {
       
    
    }

    // Update is called once per frame
    public void Update()
    {

      // Like Combo, this starts Vida on every frame while Combo is above 9, until one run clears
      // its own text and resets the key.
      if(PlayerPrefs.GetInt ("Combo") > 9)
      {
            StartCoroutine("Vida");
      }
        
    }
    
    /// <summary>
    /// A positive Combo shows its count. Zero runs PonerFail, which acts only if a combo was on
    /// display.
    /// </summary>
    public void ChangeText()
    {
      if(PlayerPrefs.GetInt ("Combo") > 0)
      { 
            Combado = true;
            GetComponent<TextMesh> ().text = "Combo X" + PlayerPrefs.GetInt ("Combo");
      }
      else
      {
            StartCoroutine("PonerFail");
      }

    }
    /// <summary>
    /// Shows red Combo Fail for 0.8 s, then clears it. It does nothing when Combado is false.
    /// </summary>
    public System.Collections.IEnumerator PonerFail()
    {
        if(Combado == true)
        {
            GetComponent<Renderer> ().material.color = Color.red;
            GetComponent<TextMesh>().text = "Combo Fail";
            yield return new WaitForSeconds (0.8f);
            GetComponent<Renderer> ().material.color = Color.white;
            GetComponent<TextMesh>().text = string.Empty;
            Combado = false;
        }
    }

    public System.Collections.IEnumerator Vida()
    {
        if(Combado == true)
        {
            GetComponent<Renderer> ().material.color = Color.green;
            GetComponent<TextMesh>().text = "Extra Goal";
            yield return new WaitForSeconds (0.8f);
            GetComponent<Renderer> ().material.color = Color.white;
            // The text is cleared and the combo reset only if Extra Goal is still showing, so a
            // newer combo count is left in place.
            if(GetComponent<TextMesh>().text == "Extra Goal")
            {
                GetComponent<TextMesh>().text = string.Empty;
                Combado = false;
                PlayerPrefs.SetInt("Combo", 0);
            }
        }

    }


}
[System.Serializable]
public class ControladorLevelS : MonoBehaviour {

    public void Start ()
    {
        // Resets Selector to 0 each time this object starts.
        PlayerPrefs.SetInt("Selector", 0);
    }
    public void Update ()
    {
        
    }
}
