// The scenes that Unity's editor would hold, built in code from the game's own components with the
// values an editor would have set. Missing art is a blank placeholder named after what it would be.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Registers a builder under each scene name; Program calls this before Engine.LoadScene, and
    /// Playbu's "Level" + Selector names only match the four levels registered here.
    /// </summary>
    public static void Registrar()
    {
        Engine.Register("Titulo", Titulo);
        Engine.Register("LevelSelector", LevelSelector);
        Engine.Register("Instrucciones", () => Objeto<Instrucciones>("Instrucciones"));
        for (int n = 1; n <= 4; n++)
        {
            // A for loop has one variable for all passes, so without this copy every Level lambda
            // would capture n after the loop, 5, and index past the end of the points table.
            int nivel = n;
            Engine.Register("Level" + n, () => Level(nivel));
        }
        Engine.Register("Motor", Motor);
    }

    /// <summary>
    /// Placeholder clip carrying only a name; the stub AudioSource prints "sound " plus that name,
    /// which is what the tests count.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Placeholder sprite; tests tell sprites apart only by this name, e.g. "Level2" or "Candado".
    /// </summary>
    static Sprite Imagen(string name) => new Sprite { name = name };

    /// <summary>
    /// Makes a new scene object called name and returns the one component T added to it, so later
    /// setup reads as calls on that component.
    /// </summary>
    static T Objeto<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Adds another component to the object that already holds c and returns it; chaining
    /// Con&lt;Animator&gt;().gameObject yields that shared object.
    /// </summary>
    static T Con<T>(this Component c) where T : Component, new() => c.gameObject.AddComponent<T>();

    static void Titulo()
    {
        // A prefab stays out of the scene; only copies made from it, named "Flap(Clone)", become
        // visible.
        var flap = Engine.Prefab("Flap");
        flap.AddComponent<SubirDesvanecer>();
        flap.AddComponent<Renderer>();
        var titulo = Objeto<Titulo>("Titulo");
        titulo.Intro = Clip("Intro");
        titulo.Flap = flap;
        // The source gets the same clip as Titulo.Intro, so playing it prints "sound Intro".
        titulo.Con<AudioSource>().clip = titulo.Intro;
        var tittle = Objeto<tittle>("tittle");
        tittle.flap = Clip("Flap");
        tittle.Con<AudioSource>().volume = 0;
        // Starting point the cloud drifts from; the tests expect it to come back to x = -6.
        Objeto<nube>("Nube").transform.position = new Vector3(-6, 3, 5);
        Objeto<CanvasMenuprincipal>("Canvas");
    }

    static void LevelSelector()
    {
        Objeto<ControladorLevelS>("Controlador");
        var imagen = Objeto<ImagenLevel>("Imagen");
        // Index 0 holds Level1, matching ImagenLevel.Changer's Selector - 1: Selector 3 picks
        // "Level3".
        imagen.Imagenes = Enumerable.Range(1, 4).Select(n => Imagen("Level" + n)).ToArray();
        // Shows level 1 until a button changes the choice.
        imagen.Con<SpriteRenderer>().sprite = imagen.Imagenes[0];
        var play = Objeto<Playbu>("Play");
        play.Play = Imagen("Play");
        play.Candado = Imagen("Candado");
        play.Con<SpriteRenderer>().sprite = play.Play;
        for (int n = 1; n <= 4; n++)
        {
            // Each button gets its level number twice, on Level1Script and on LevelesSelect, plus
            // both shared display objects.
            var boton = Objeto<Level1Script>("Boton" + n);
            boton.Level = n;
            boton.Imagen = imagen.gameObject;
            boton.Icon = play.gameObject;
            boton.Con<LevelesSelect>().MiLevel = n;
            for (int s = 1; s <= 3; s++)
            {
                // Names join level and star digits, so level 1 star 2 is "Estrella12"; both loops
                // stay single-digit, which keeps every name distinct.
                var estrella = Objeto<StarsLevelSelector>("Estrella" + n + s);
                estrella.MyLevel = n;
                estrella.MyStar = s;
                var sprite = estrella.Con<SpriteRenderer>();
                sprite.sprite = Imagen("Estrella");
                // Stars start hidden and are switched on for those a level has earned.
                sprite.enabled = false;
            }
        }
        Objeto<TextLevelSelect>("Total").Con<TextMesh>();
    }

    static void Level(int n)
    {
        // Unity sets no order between scripts: the combo texts come first here, so they see a reward of
        // ten before the keeper takes it.
        var combo = Objeto<Combo>("Combo");
        combo.ComboSound = Clip("ComboSound");
        combo.FailCombo = Clip("FailCombo");
        combo.Con<TextMesh>();
        combo.Con<Renderer>();
        combo.Con<AudioSource>();
        var combo2 = Objeto<Combo2>("Combo2");
        combo2.Con<TextMesh>();
        combo2.Con<Renderer>();
        var viento = Engine.Prefab("Viento");
        viento.AddComponent<Viento>();
        var saltarin = Objeto<Saltarin>("Saltarin");
        saltarin.gameObject.tag = "Portero";
        saltarin.Level = n;
        saltarin.Con<Rigidbody>();
        saltarin.Con<AudioSource>();
        saltarin.sonido1 = Clip("Salto1");
        saltarin.sonido2 = Clip("Salto2");
        saltarin.sonido3 = Clip("Salto3");
        saltarin.sonido4 = Clip("Salto4");
        saltarin.Combo = Clip("Combo");
        saltarin.Viento = viento;
        // Both barriers share the keeper's Viento prefab.
        saltarin.BarreraIzq = Barrera("BarreraIzq", viento);
        saltarin.BarreraDer = Barrera("BarreraDer", viento);
        // BarrAnim finds its Animator with GetComponent, so each mesh needs one on the same
        // object.
        saltarin.MeshCentral = Objeto<BarrAnim>("MeshCentral").Con<Animator>().gameObject;
        saltarin.MeshDer = Objeto<BarrAnim>("MeshDer").Con<Animator>().gameObject;
        saltarin.MeshIzq = Objeto<BarrAnim>("MeshIzq").Con<Animator>().gameObject;

        var gota = Engine.Prefab("Gota");
        gota.AddComponent<Gota>();
        gota.AddComponent<Desvanecer>();
        gota.AddComponent<Renderer>();
        var bola = Engine.Prefab("Ball");
        var ball = bola.AddComponent<Ball>();
        ball.Palo = Clip("Palo");
        ball.Bote = Clip("Bote");
        ball.ParadaSound = Clip("Parada");
        ball.Saque = Clip("Saque");
        ball.Fail = Clip("Fail");
        ball.Gota = gota;
        bola.AddComponent<Rigidbody>();
        bola.AddComponent<AudioSource>();
        bola.AddComponent<Renderer>();
        var lanzador = Objeto<CreaBalls>("Lanzador");
        lanzador.transform.position = new Vector3(10, 1, 0);
        lanzador.NivelDificultad = n;
        // Balls per level, picked by n - 1: level 1 gets 50 and level 4 gets 100; an n outside 1
        // to 4 would throw.
        lanzador.PuntosNivel = new[] { 50, 80, 80, 100 }[n - 1];
        lanzador.Ball = bola;

        var ready = Objeto<Ready>("Ready");
        // Ready keeps the same Text component that Describir prints, so its text is what "show"
        // displays.
        ready.Text = ready.Con<Text>();
        ready.Text.text = "Ready";
        ready.pitido = Clip("Pitido");
        ready.Con<AudioSource>();
        var retry = Objeto<Retry>("Retry");
        retry.RetrySound = Clip("Retry");
        retry.Pitido = Clip("Pitido");
        retry.Con<Animator>();
        retry.Con<AudioSource>();
        Objeto<Negros>("Negro").Con<Animator>();
        Objeto<Puntos>("Puntos").Con<TextMesh>();
        // Gloves 1 to 3; after one goal the third is expected hidden.
        for (int g = 1; g <= 3; g++)
        {
            var guante = Objeto<Guante1>("Guante" + g);
            guante.guante = g;
            guante.Con<Renderer>();
        }
        // The goal flash stays hidden until a goal turns it on.
        Objeto<DetectGol>("Gol").Con<Renderer>().enabled = false;
        var inter = Engine.Prefab("Inter");
        inter.AddComponent<InterJS>();
        // The Ads object holds InterJS and PruebaAds, and PruebaAds gets the Inter prefab to
        // clone.
        Objeto<InterJS>("Ads").Con<PruebaAds>().Inter = inter;
        Objeto<CanvasMenuprincipal>("Canvas");
        Objeto<Derecha>("Camara").Con<MyCam>();
        // Only level 1 has passing cars.
        if (n == 1)
            Coches();
    }

    static GameObject Barrera(string name, GameObject viento)
    {
        var barrera = Objeto<BarrerasLados>(name);
        barrera.Viento = viento;
        barrera.Con<Rigidbody>();
        return barrera.gameObject;
    }

    /// <summary>
    /// Builds three car prefabs and one scene car, "Coche", put first by Prepend; all four get the
    /// same CocheLEvel1 setup pointing at the three prefabs, so a clone of any prefab carries those
    /// references too.
    /// </summary>
    static void Coches()
    {
        var coches = Enumerable.Range(1, 3).Select(n => Engine.Prefab("Coche" + n)).ToArray();
        foreach (var o in coches.Prepend(new GameObject("Coche")))
        {
            // Every car, prefabs included, starts here, so Instantiate(original), which keeps the
            // source position, places clones here too.
            o.transform.position = new Vector3(-8, 0, -60);
            var coche = o.AddComponent<CocheLEvel1>();
            coche.Coche1 = coches[0];
            coche.Coche2 = coches[1];
            coche.Coche3 = coches[2];
            coche.sonido = Clip("Coche");
            o.AddComponent<AudioSource>();
        }
    }

    static void Motor()
    {
        // The rope scene: a rope animator, two UI texts, a 3D text, feet, a rope sound and a
        // CAMBAS canvas.
        Objeto<Comba>("Comba").Con<Animator>();
        var nivel = Objeto<UILevel>("UILevel");
        nivel.MyText = nivel.Con<Text>();
        var saltos = Objeto<UiSaltos>("UiSaltos");
        saltos.MyText = saltos.Con<Text>();
        Objeto<Texto3d>("Texto3d").Con<TextMesh>();
        // The feet object has no other component; the tests send it trigger messages directly.
        Objeto<Detecsuelo>("Pies");
        var sonido = Objeto<SonidoComba>("SonidoComba");
        sonido.sonido = Clip("Comba");
        sonido.Con<AudioSource>();
        Objeto<CAMBAS>("Canvas");
    }
}
