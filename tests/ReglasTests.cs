/*
 * Tests of the game's rules, each starting from the fresh scene and PlayerPrefs that Partida sets
 * up: the serve gap per level and score, combo growth, a ball that counts once, gloves that follow
 * lives, and the end below zero lives. Each test loads a level or sets PlayerPrefs, sends a save
 * or goal message, runs the engine on, then checks PlayerPrefs, scene objects or console output.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on, where a fault could hide.
public class ReglasTests : Partida
{
    [Fact]
    public void Tiers_SetTheGapOnlyOnEachLevelsValues()
    {
        // Equal bounds demand an exact gap, a range a gap within it; a score beside a tier value,
        // such as level 1 at 44, must leave the gap at 2.
        var casos = new (int nivel, int puntos, float min, float max)[]
        {
            (1, 45, 2.3f, 2.3f), (1, 5, 0.9f, 0.9f), (1, 44, 2, 2),
            (2, 75, 1.5f, 1.5f), (2, 10, 0.6f, 0.6f), (2, 55, 2, 2),
            (3, 75, 1.2f, 1.6f), (3, 10, 0.3f, 0.9f),
            (4, 90, 1.2f, 1.6f), (4, 10, 0.3f, 0.9f), (4, 65, 2, 2),
        };
        foreach (var caso in casos)
        {
            Cargar("Level" + caso.nivel);
            PlayerPrefs.SetInt("Puntos", caso.puntos);
            // One frame lets the scene react to the new score before the gap is read.
            Engine.Run(Engine.FrameTime);
            Assert.InRange(PlayerPrefs.GetFloat("TiempoDeSaque"), caso.min, caso.max);
        }
    }

    [Fact]
    public void Combo_GrowsOnlyBelowThreeLives()
    {
        Empezar(1);
        Parada();
        Assert.Equal(0, PlayerPrefs.GetInt("Combo"));
        Assert.Equal("", Get<TextMesh>("Combo").text);
        // Moves on to the next ball, which SiguienteBalon detects by the score changing.
        SiguienteBalon();
        PlayerPrefs.SetInt("Vidas", 2);
        Parada();
        Assert.Equal(1, PlayerPrefs.GetInt("Combo"));
        Assert.Equal("Combo X1", Get<TextMesh>("Combo").text);
        Assert.Equal(1, Veces("sound ComboSound"));
    }

    [Fact]
    public void Ball_IsSavedOrScoredOnceOnly()
    {
        Empezar(1);
        PlayerPrefs.SetInt("Vidas", 2);
        Parada();
        // A second save of the same ball must change neither the combo nor the sound count.
        Parada();
        Assert.Equal(1, PlayerPrefs.GetInt("Combo"));
        Assert.Equal(1, Veces("sound Parada"));
        SiguienteBalon();
        Gol();
        Gol();
        Assert.Equal(1, PlayerPrefs.GetInt("Vidas"));
        Assert.Equal(1, Veces("sound Fail"));
    }

    [Fact]
    public void Gloves_ShowTheLivesLeftGoingDownAndUp()
    {
        Cargar("Level1");
        // Lives go down to zero and back up to three; glove n should show only while at least n
        // lives remain.
        var pasos = new (int vidas, bool g1, bool g2, bool g3)[]
        {
            (2, true, true, false), (1, true, false, false), (0, false, false, false),
            (1, true, false, false), (2, true, true, false), (3, true, true, true),
        };
        foreach (var paso in pasos)
        {
            PlayerPrefs.SetInt("Vidas", paso.vidas);
            Engine.Run(Engine.FrameTime);
            Assert.Equal(paso.g1, Get<Renderer>("Guante1").enabled);
            Assert.Equal(paso.g2, Get<Renderer>("Guante2").enabled);
            Assert.Equal(paso.g3, Get<Renderer>("Guante3").enabled);
        }
    }

    [Fact]
    public void Lives_AtZeroStillPlayBelowZeroEnd()
    {
        Empezar(1);
        for (int i = 0; i < 3; i++)
        {
            Gol();
            SiguienteBalon();
        }
        Assert.Equal(0, PlayerPrefs.GetInt("Vidas"));
        Assert.Equal("Normal", PlayerPrefs.GetString("Estado"));
        // The fourth goal takes lives below zero, which ends the game.
        Gol();
        Engine.Run(Engine.FrameTime);
        Assert.Equal("Fin", PlayerPrefs.GetString("Estado"));
        Assert.True(Get<Animator>("Retry").GetBool("Visible"));
        int puntos = PlayerPrefs.GetInt("Puntos");
        // Running on after the end must award no more points.
        Engine.Run(3);
        Assert.Equal(puntos, PlayerPrefs.GetInt("Puntos"));
    }
}
