// What every test starts from: a new engine with the start's own scenes, driven through the
// host entry as the start drives it.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    protected Game()
    {
        Host.Reset();
        Scenes.Register();
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    protected static bool Logged(string line) => Host.log.Contains(line);

    // Loads a scene and runs its first frame (Main and Start).
    protected static void Load(string scene, int seed = 1)
    {
        Random.InitState(seed);
        Host.LoadScene(scene);
        Host.Frame();
    }

    protected static void Click(string name)
    {
        Assert.True(Host.Click(Find(name)), name + " takes no click");
        Host.Frame();
    }

    protected static void Send(string name, string method, object value = null)
    {
        Find(name).SendMessage(method, value);
        Host.Frame();
    }

    // A race of the chosen car 1 at level 1, saved as the menu saves it.
    protected static void Race(string mode, int stage, int seed = 1)
    {
        PlayerPrefs.SetString("MODE", mode);
        PlayerPrefs.SetInt(mode.ToUpper() + "LEVEL", stage);
        PlayerPrefs.SetInt(mode.ToUpper() + "LEVELMAX", stage);
        PlayerPrefs.SetInt("CARCHOOSE", 1);
        PlayerPrefs.SetInt("LEVELCAR1", 1);
        PlayerPrefs.SetInt("LEVELCAR1MAX", 20);
        Load("Scene1", seed);
    }

    protected static timer Timer => Get<timer>("timer");
    protected static gameManagerScript Manager => Get<gameManagerScript>("gameManager");

    // Puts the car on a gate and runs the frames the gate's pass takes.
    protected static void Pass(string gate, string rider = "Car")
    {
        Find(rider).transform.position = Find(gate).transform.position;
        Host.Run(0.5f);
    }

    // After the countdown, the player passes all three gates of a Portal or LongRoad race.
    protected static void Win()
    {
        Host.Run(3.1f);
        Pass("checkpoint");
        Pass("checkpoint");
        Pass("checkpoint");
    }
}
