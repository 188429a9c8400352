using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of shared/JOBS.md, through the example's scenes as a player would drive them.
public class JobsTests : Partida
{
    [Fact]
    public void Shots_LaunchEveryGapAndCountDown()
    {
        Empezar(1);
        Assert.Equal(49, PlayerPrefs.GetInt("Puntos"));
        Assert.Equal("49", Get<TextMesh>("Puntos").text);
        Assert.Equal(1, Veces("sound Saque"));
        var velocidad = Get<Rigidbody>("Ball(Clone)").velocity;
        Assert.InRange(velocidad.x, -15f, -12f);
        Assert.InRange(velocidad.y, -11f, 6f);
        Engine.Run(1.9f);
        Assert.Equal(49, PlayerPrefs.GetInt("Puntos"));
        Engine.Run(0.2f);
        Assert.Equal("48", Get<TextMesh>("Puntos").text);
        Engine.Run(3);
        var primero = GameObject.Find("Ball(Clone)");
        Assert.True(primero.GetComponent<Renderer>().material.color.a < 1);
        Engine.Run(2);
        Assert.DoesNotContain(primero, Engine.Objects);
    }
}
