/*
 * Drives the example's scenes through the stub engine with helpers inherited from Partida. Each
 * test sets PlayerPrefs and loads a scene. It then advances time with Engine.Run, taps or sends
 * messages. It asserts on prefs, component fields, which objects exist, and how often a printed
 * line such as "sound Pitido" or "scene Level1" appeared. Times are often checked on both sides of
 * a threshold, such as 6.9 s and 7.1 s for the intro sound, so a test pins when something happens
 * and not only that it does.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the game, through the example's scenes as a player would drive them.
public class JobsTests : Partida
{
    [Fact]
    public void TitleScreen_UnlocksLevel1PlaysIntroAndDriftsClouds()
    {
        // An unlock already stored survives loading the title; the level-1 default is expected
        // only after Engine.Reset.
        PlayerPrefs.SetInt("LevelDesbloqueado", 3);
        Cargar("Titulo");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelDesbloqueado"));
        Engine.Reset();
        Cargar("Titulo");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelDesbloqueado"));
        // 6.9 s and then 0.2 s more bracket the moment the intro sound plays.
        Engine.Run(6.9f);
        Assert.Equal(0, Veces("sound Intro"));
        Engine.Run(0.2f);
        Assert.Equal(1, Veces("sound Intro"));
        // The cloud starts at x = -6 and is expected at -6 + 0.5 × 7.12 = -2.44, compared to two
        // decimals.
        Assert.Equal(-6 + 0.5f * 7.12f, Get<nube>("Nube").transform.position.x, 2);
        Engine.Send("Titulo", "FralpSound");
        Assert.True(Existe("Flap(Clone)"));
        Engine.Send("tittle", "suena");
        Assert.Equal(1, Get<AudioSource>("tittle").volume);
        // Just short of x = 10, one frame is expected to wrap the cloud back to -6.
        GameObject.Find("Nube").transform.position = new Vector3(9.995f, 3, 5);
        Engine.Run(Engine.FrameTime);
        Assert.Equal(-6, Get<nube>("Nube").transform.position.x);
    }

    [Fact]
    public void Menu_TapGoesToSelectorOnlyAfterActivaTouch()
    {
        Cargar("Titulo");
        // Before ActivaTouch a tap is expected to load nothing.
        Engine.Tap();
        Assert.Equal(0, Veces("scene LevelSelector"));
        Engine.Send("Canvas", "ActivaTouch");
        Engine.Tap();
        Assert.Equal(1, Veces("scene LevelSelector"));
    }

    [Fact]
    public void ChoosingALevel_SelectsEnlargesAndShowsPictureAndIcon()
    {
        PlayerPrefs.SetInt("LevelDesbloqueado", 2);
        Cargar("LevelSelector");
        // Loading the selector is expected to choose level 1 and enlarge its button to 188.
        Assert.Equal(1, PlayerPrefs.GetInt("Selector"));
        Assert.Equal(188, GameObject.Find("Boton1").transform.localScale.x);
        Engine.Send("Boton2", "OnMouseDown");
        Assert.Equal(188, GameObject.Find("Boton2").transform.localScale.x);
        // The button chosen before is expected back at 157.1692 once another is chosen.
        Assert.Equal(157.1692f, GameObject.Find("Boton1").transform.localScale.x);
        Assert.Equal("Level2", Get<SpriteRenderer>("Imagen").sprite.name);
        Assert.Equal("Play", Get<SpriteRenderer>("Play").sprite.name);
        Engine.Send("Boton3", "OnMouseDown");
        Assert.Equal("Level3", Get<SpriteRenderer>("Imagen").sprite.name);
        // With 2 unlocked, level 2 shows Play and level 3 shows Candado, since Playbu.Changer
        // compares LevelDesbloqueado with Selector.
        Assert.Equal("Candado", Get<SpriteRenderer>("Play").sprite.name);
    }

    [Fact]
    public void Playing_LoadsUnlockedLevelsAndInstructionsFirst()
    {
        PlayerPrefs.SetInt("LevelDesbloqueado", 2);
        Cargar("LevelSelector");
        Engine.Send("Boton3", "OnMouseDown");
        Engine.Send("Play", "OnMouseDown");
        // Level 3 is locked, so Playbu returns before loading and the Play object is still there.
        Assert.True(Existe("Play"));
        Engine.Send("Boton1", "OnMouseDown");
        Engine.Send("Play", "OnMouseDown");
        // Level 1 goes to the instructions while Instrucciones is 0.
        Assert.Equal(1, Veces("scene Instrucciones"));
        PlayerPrefs.SetInt("Instrucciones", 1);
        // Once the instructions count as seen, Play on the default level 1 goes straight to
        // Level1.
        Cargar("LevelSelector");
        Engine.Send("Play", "OnMouseDown");
        Assert.Equal(1, Veces("scene Level1"));
        Cargar("LevelSelector");
        Engine.Send("Boton2", "OnMouseDown");
        Engine.Send("Play", "OnMouseDown");
        Assert.Equal(1, Veces("scene Level2"));
        Assert.Equal(0, Veces("scene Level3"));
    }

    [Fact]
    public void Stars_ClearedLevelSavesLivesLeftAndSelectorShowsThem()
    {
        PlayerPrefs.SetInt("StarsLevel2", 3);
        // One goal out of three lives, then every ball played out, leaves 2 lives, saved as 2
        // stars.
        Empezar(1);
        Gol();
        while (PlayerPrefs.GetInt("Puntos") > 0)
            SiguienteBalon();
        Assert.Equal(2, PlayerPrefs.GetInt("StarsLevel1"));
        Cargar("LevelSelector");
        Assert.True(Get<SpriteRenderer>("Estrella12").enabled);
        Assert.False(Get<SpriteRenderer>("Estrella13").enabled);
        Assert.True(Get<SpriteRenderer>("Estrella23").enabled);
        // The total adds 2 stars for level 1 to the 3 stored for level 2, out of 4 levels × 3
        // stars = 12.
        Assert.Equal(" = 5/12", Get<TextMesh>("Total").text);
    }

    [Fact]
    public void Instructions_TapOrTenSecondsMarkSeenAndLoadLevel1()
    {
        Cargar("Instrucciones");
        // A tap marks the instructions seen and loads Level1 at once.
        Engine.Tap();
        Assert.Equal(1, PlayerPrefs.GetInt("Instrucciones"));
        Assert.Equal(1, Veces("scene Level1"));
        Engine.Reset();
        Cargar("Instrucciones");
        // Without a tap, 9.9 s and 10.1 s bracket the timed switch; the count of 2 includes the
        // load from the tap half.
        Engine.Run(9.9f);
        Assert.Equal(0, PlayerPrefs.GetInt("Instrucciones"));
        Engine.Run(0.2f);
        Assert.Equal(1, PlayerPrefs.GetInt("Instrucciones"));
        Assert.Equal(2, Veces("scene Level1"));
    }

    [Fact]
    public void MatchStart_GoTextWhistleThenNormal()
    {
        Cargar("Level1");
        // The black overlay is expected to start clearing as soon as the level loads.
        Assert.True(Get<Animator>("Negro").GetBool("Quitar"));
        Engine.Send("Ready", "changeText");
        Assert.Equal("Go", Get<Text>("Ready").text);
        Engine.Send("Ready", "PitidoInicial");
        Assert.Equal(1, Veces("sound Pitido"));
        // The state is still Iniciando at 1.6 s and is Normal by 1.7 s.
        Engine.Run(1.6f);
        Assert.Equal("Iniciando", PlayerPrefs.GetString("Estado"));
        Engine.Run(0.1f);
        Assert.Equal("Normal", PlayerPrefs.GetString("Estado"));
    }

    [Fact]
    public void Shots_LaunchEveryGapCountDownAndFade()
    {
        Empezar(1);
        // Level 1 has 50 balls, and the first shot leaves 49.
        Assert.Equal("49", Get<TextMesh>("Puntos").text);
        Assert.Equal(1, Veces("sound Saque"));
        var velocidad = Get<Rigidbody>("Ball(Clone)").velocity;
        Assert.InRange(velocidad.x, -15f, -12f);
        Assert.InRange(velocidad.y, -11f, 6f);
        // The next shot comes between 1.9 s and 2.1 s.
        Engine.Run(1.9f);
        Assert.Equal(49, PlayerPrefs.GetInt("Puntos"));
        Engine.Run(0.2f);
        Assert.Equal("48", Get<TextMesh>("Puntos").text);
        // Some 5 s after launch the first ball has started to fade, and 2 s later it is gone from
        // the scene.
        Engine.Run(3);
        var primero = GameObject.Find("Ball(Clone)");
        Assert.True(primero.GetComponent<Renderer>().material.color.a < 1);
        Engine.Run(2);
        Assert.DoesNotContain(primero, Engine.Objects);
    }

    [Fact]
    public void Saves_PlaySoundsAndSpawnDrops()
    {
        Empezar(1);
        Parada();
        Assert.Equal(1, Veces("sound Parada"));
        Assert.True(Existe("Gota(Clone)"));
        // The third word is the tag of what the ball hit, as in the program's send command.
        Engine.Send("Ball(Clone)", "OnCollisionEnter", "Palos");
        Assert.Equal(1, Veces("sound Palo"));
        SiguienteBalon();
        Engine.Send("Ball(Clone)", "OnCollisionEnter", "Suelo");
        Assert.Equal(1, Veces("sound Bote"));
        // After the ball touches ParedInvisible, a goal is expected to cost no life and play no
        // Fail sound.
        Engine.Send("Ball(Clone)", "OnCollisionEnter", "ParedInvisible");
        Gol();
        Assert.Equal(3, PlayerPrefs.GetInt("Vidas"));
        Assert.Equal(0, Veces("sound Fail"));
    }

    [Fact]
    public void Goals_CostALifeFlashRedAndFailTheCombo()
    {
        Empezar(1);
        Gol();
        Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
        Assert.Equal(1, Veces("sound Fail"));
        Assert.True(Get<Renderer>("Gol").enabled);
        // With two lives left the third glove is hidden, and the red flash ends within 0.5 s.
        Assert.False(Get<Renderer>("Guante3").enabled);
        Engine.Run(0.5f);
        Assert.False(Get<Renderer>("Gol").enabled);
        SiguienteBalon();
        Parada();
        // One save after the goal shows a combo of 1.
        Assert.Equal("Combo X1", Get<TextMesh>("Combo2").text);
        SiguienteBalon();
        Gol();
        // A goal during a combo resets it to 0, shows Combo Fail, turns Combo2 red and plays
        // FailCombo; 0.8 s later the text clears.
        Assert.Equal(0, PlayerPrefs.GetInt("Combo"));
        Assert.Equal("Combo Fail", Get<TextMesh>("Combo").text);
        Assert.Equal(Color.red, Get<Renderer>("Combo2").material.color);
        Assert.Equal(1, Veces("sound FailCombo"));
        Engine.Run(0.8f);
        Assert.Equal("", Get<TextMesh>("Combo").text);
    }

    [Fact]
    public void ComboReward_TenSavesGiveALifeBack()
    {
        Empezar(2);
        // Late in level 2 the balls come 0.6 s apart, within the 0.8 s that "Extra Goal" shows.
        while (PlayerPrefs.GetInt("Puntos") > 20)
            SiguienteBalon();
        Gol();
        SiguienteBalon();
        Gol();
        // Ten saves in a row after two goals: lives go 3 - 2 + 1 = 2 and the combo starts again at
        // 0, while "Extra Goal" is still on screen.
        for (int i = 0; i < 10; i++)
        {
            SiguienteBalon();
            Parada();
        }
        Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
        Assert.Equal(0, PlayerPrefs.GetInt("Combo"));
        Assert.Equal(1, Veces("sound Combo"));
        Assert.Equal("Extra Goal", Get<TextMesh>("Combo").text);
        SiguienteBalon();
        Parada();
        // The next save counts from 0 again, giving Combo X1.
        Engine.Run(0.8f);
        Assert.Equal(1, PlayerPrefs.GetInt("Combo"));
        Assert.Equal("Combo X1", Get<TextMesh>("Combo2").text);
    }

    [Fact]
    public void Jumping_TwoStepsThenLanding()
    {
        Cargar("Level1");
        // The first tap starts step 1; 0.1 s later the keeper and both barriers rise at 6, and
        // three wind copies exist.
        Engine.Tap();
        Assert.Equal(1, Get<Saltarin>("Saltarin").SaltoStep);
        Engine.Run(0.1f);
        foreach (var nombre in new[] { "Saltarin", "BarreraIzq", "BarreraDer" })
            Assert.Equal(6, Get<Rigidbody>(nombre).velocity.y);
        Assert.Equal(3, Engine.Objects.FindAll(o => o.name == "Viento(Clone)").Count);
        Assert.True(Get<Animator>("MeshIzq").GetBool("Salto"));
        // A third tap is expected to add no step: two steps, two jump sounds.
        Engine.Tap();
        Engine.Tap();
        Assert.Equal(2, Get<Saltarin>("Saltarin").SaltoStep);
        Assert.Equal(2, Veces("sound Salto1") + Veces("sound Salto2") + Veces("sound Salto3") + Veces("sound Salto4"));
        // Landing on Suelo resets the steps and ends the mesh animation.
        Engine.Send("Saltarin", "OnCollisionEnter", "Suelo");
        Assert.Equal(0, Get<Saltarin>("Saltarin").SaltoStep);
        Assert.False(Get<Animator>("MeshCentral").GetBool("Salto"));
    }

    [Fact]
    public void LevelEnd_AllBallsUsedUnlocksNextLevel()
    {
        Empezar(2);
        while (PlayerPrefs.GetInt("Puntos") > 0)
            SiguienteBalon();
        // Using every ball of level 2 unlocks level 3; the state turns Superado between 2.9 s and
        // 3 s later.
        Assert.Equal(3, PlayerPrefs.GetInt("LevelDesbloqueado"));
        Engine.Run(2.9f);
        Assert.Equal("Normal", PlayerPrefs.GetString("Estado"));
        Engine.Run(0.1f);
        Assert.Equal("Superado", PlayerPrefs.GetString("Estado"));
    }

    [Fact]
    public void Retry_ReloadsTheSameLevelAndPlaysItsSounds()
    {
        Cargar("Level2");
        Get<Retry>("Retry").a = 2;
        Time.timeScale = 0.5f;
        // RetryFinal is expected to restore timeScale 1 and cover the screen again; 1 s later
        // Level2 loads a second time and one interstitial shows.
        Engine.Send("Retry", "RetryFinal");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Get<Animator>("Negro").GetBool("Quitar"));
        Engine.Run(1);
        Assert.Equal(2, Veces("scene Level2"));
        Assert.Equal(1, Veces("ad interstitial shown"));
        // The fail sound plays the whistle at once and the retry sound within a second.
        Engine.Send("Retry", "SonidoFaillevel");
        Assert.Equal(1, Veces("sound Pitido"));
        Engine.Run(1);
        Assert.Equal(1, Veces("sound Retry"));
    }

    [Fact]
    public void Ads_LoadOnStartShowAndSpawnInter()
    {
        Cargar("Level1");
        // Loading Level1 is expected to load the interstitial twice.
        Assert.Equal(2, Veces("ad interstitial loaded"));
        Engine.Send("Ads", "Showinng");
        Assert.Equal(1, Veces("ad interstitial shown"));
        // LoadAds clones the Inter prefab given in Escenas.
        Engine.Send("Ads", "LoadAds");
        Assert.True(Existe("Inter(Clone)"));
    }

    [Fact]
    public void Traffic_CarPassesWrapsAndSpawnsItsType()
    {
        Cargar("Level1");
        var coche = Get<CocheLEvel1>("Coche");
        // The scene car picks a type from 1 to 3.
        Assert.InRange(coche.tipoCoche, 1, 3);
        // Its sound plays between 7.5 s and 7.6 s and not again by 15.1 s.
        Engine.Run(7.5f);
        Assert.Equal(0, Veces("sound Coche"));
        Engine.Run(0.1f);
        Assert.Equal(1, Veces("sound Coche"));
        Engine.Run(7.5f);
        Assert.Equal(1, Veces("sound Coche"));
        // The car is expected back at z from -199 to -20, the range of the stub's
        // Random.Range(-20, -200), with a clone of the prefab for its type.
        Assert.InRange(coche.transform.position.z, -199, -20);
        Assert.True(Existe("Coche" + coche.tipoCoche + "(Clone)"));
        Engine.Run(1);
        // One more second and the scene car is gone.
        Assert.DoesNotContain(coche.gameObject, Engine.Objects);
    }

    [Fact]
    public void Effects_MoveFadeAndGoAfterTheirTime()
    {
        Cargar("Titulo");
        Engine.Send("Titulo", "FralpSound");
        var flap = GameObject.Find("Flap(Clone)");
        // After 0.5 s the flap is expected near y = -0.85, scale 0.95 and alpha 0.7; by 1 s it is
        // gone.
        Engine.Run(0.5f);
        Assert.InRange(flap.transform.position.y, -0.9f, -0.8f);
        Assert.InRange(flap.transform.localScale.x, 0.94f, 0.96f);
        Assert.InRange(flap.GetComponent<Renderer>().material.color.a, 0.68f, 0.72f);
        Engine.Run(0.5f);
        Assert.False(Existe("Flap(Clone)"));
        Empezar(1);
        float x = GameObject.Find("Ball(Clone)").transform.position.x;
        Parada();
        Engine.Run(Engine.FrameTime);
        var gota = GameObject.Find("Gota(Clone)");
        // A save leaves a drop 0.2 left of the ball, turned to 202.7335 on y, gone within a
        // second.
        Assert.Equal(x - 0.2f, gota.transform.position.x, 3);
        Assert.Equal(202.7335f, gota.transform.eulerAngles.y);
        Engine.Run(1);
        Assert.False(Existe("Gota(Clone)"));
        Engine.Tap();
        // Wind copies from a jump last between 5.5 s and 5.7 s.
        Engine.Run(5.5f);
        Assert.True(Existe("Viento(Clone)"));
        Engine.Run(0.2f);
        Assert.False(Existe("Viento(Clone)"));
    }

    [Fact]
    public void RopeScene_SpeedLevelJumpsGroundAndRetry()
    {
        Cargar("Motor");
        var comba = Get<Animator>("Comba");
        // The rope starts at speed 1.1; after 5.1 s the level reads 2 and the speed stays within
        // 1.0 to 1.2, within 0.7 to 1.4 a minute later.
        Assert.Equal(1.1f, comba.speed);
        Engine.Run(5.1f);
        Assert.Equal("Level 2", Get<Text>("UILevel").text);
        Assert.InRange(comba.speed, 1.0f, 1.2f);
        Engine.Run(60);
        Assert.InRange(comba.speed, 0.7f, 1.4f);
        // One frame copies Saltos into both texts, and the Caido state sets the rope's Parada
        // flag.
        PlayerPrefs.SetInt("Saltos", 7);
        PlayerPrefs.SetString("Estado", "Caido");
        Engine.Run(Engine.FrameTime);
        Assert.Equal("7", Get<Text>("UiSaltos").text);
        Assert.Equal("7", Get<TextMesh>("Texto3d").text);
        Assert.True(comba.GetBool("Parada"));
        // Leaving the ground sets Saltando to 1, and staying on it sets 0.
        Engine.Send("Pies", "OnTriggerExit", "Suelo");
        Assert.Equal(1, PlayerPrefs.GetInt("Saltando"));
        Engine.Send("Pies", "OnTriggerStay", "Suelo");
        Assert.Equal(0, PlayerPrefs.GetInt("Saltando"));
        Engine.Send("SonidoComba", "Suena");
        Assert.Equal(1, Veces("sound Comba"));
        // Retry on the canvas reloads Motor.
        Engine.Send("Canvas", "Retry");
        Assert.Equal(2, Veces("scene Motor"));
    }
}
