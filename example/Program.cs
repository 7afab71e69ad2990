// The host's part: loads the title scene, then runs the frames typed on standard input, one line
// each ("space", "40 up", "f", "120": an optional count of frames, then the keys held), and prints
// one status line after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Engine.Load(Scenes.Title);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    bool counted = words.Length > 0 && int.TryParse(words[0], out frames);
    if (!counted) frames = 1;
    var keys = words.Skip(counted ? 1 : 0).ToArray();
    for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(keys);
    Console.WriteLine(Status());
}

static string Status()
{
    var shown = string.Join(" ", Scenes.shown.Where(o => o.activeInHierarchy).Select(o => o.name));
    string end = Engine.quit ? " | quit" : "";
    if (Engine.scene != "SampleScene") return $"{Engine.scene} | shown: {shown}{end}";
    var player = GameObject.Find("player");
    float Bar(string name) => GameObject.Find(name).GetComponent<Scrollbar>().size;
    return $"{Engine.scene} | at {player.transform.position} {(player.GetComponent<PlayerMovement>().isLand ? "ground" : "air")}" +
        $" | boost {Bar("boostBar"):0.000} food {Bar("foodBar"):0.000} sleep {Bar("sleepBar"):0.000}" +
        $" fish {GameObject.Find("fishText").GetComponent<Text>().text} energy {GameObject.Find("energy").GetComponent<Slider>().value:0.0000}" +
        $" | says \"{GameObject.Find("bubble").GetComponent<Text>().text}\" | shown: {shown}{end}";
}
