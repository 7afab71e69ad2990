using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes on the stand-in's frames, as a player at the keys would.</summary>
public abstract class Play
{
    protected Play()
    {
        Scenes.Register();
        Time.captureDeltaTime = 0.02f;
        Engine.Load("SampleScene");
        Run(2);
    }

    protected static void Run(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++) Engine.Frame(keys);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static bool Shown(string name) => Find(name).activeInHierarchy;
    protected static GameObject Player => Find("player");
    protected static PlayerMovement Move => Player.GetComponent<PlayerMovement>();
    protected static PlayerInteraction Hands => Player.GetComponent<PlayerInteraction>();
    protected static string Says => Find("bubble").GetComponent<UnityEngine.UI.Text>().text;

    /// <summary>Puts the player on the ground at this point of the planet and lets it settle.</summary>
    protected static void StandAt(float theta, float phi)
    {
        Player.transform.position = Scenes.At(theta, phi, 10.5f);
        Run(2);
    }
}
