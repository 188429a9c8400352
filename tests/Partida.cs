using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: one test at a time, each from a fresh scene and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida : IDisposable
{
    readonly StringWriter salida = new StringWriter();
    readonly TextWriter consola = Console.Out;

    protected Partida()
    {
        Escenas.Registrar();
        Engine.Reset();
        Console.SetOut(salida);
    }

    public void Dispose() => Console.SetOut(consola);

    // How many times the player heard or saw this line so far.
    protected int Veces(string linea) => salida.ToString().Split(Environment.NewLine).Count(l => l == linea);

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static bool Existe(string name) => GameObject.Find(name) != null;

    protected static void Cargar(string escena)
    {
        Engine.LoadScene(escena);
        Engine.Run(Engine.FrameTime);
    }

    // Loads the level, gives the starting whistle and waits for the first ball.
    protected static void Empezar(int nivel)
    {
        Cargar("Level" + nivel);
        Engine.Send("Ready", "PitidoInicial");
        SiguienteBalon();
    }

    protected static void SiguienteBalon()
    {
        int puntos = PlayerPrefs.GetInt("Puntos");
        while (PlayerPrefs.GetInt("Puntos") == puntos)
            Engine.Run(Engine.FrameTime);
        Engine.Run(Engine.FrameTime);
    }

    protected static void Gol() => Engine.Send("Ball(Clone)", "OnTriggerEnter", "DetecGol");

    protected static void Parada() => Engine.Send("Ball(Clone)", "OnCollisionEnter", "Portero");
}
