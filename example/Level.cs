// Does Unity's part: builds the level and plays its frames.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    /// <summary>
    /// Field initializers run before the constructor body, so each component already exists on its
    /// own new GameObject when the constructor wires up the boss.
    /// </summary>
    public XAxisEnemyController walker = new GameObject().AddComponent<XAxisEnemyController>();
    public XAxisEnemyController1 walker1 = new GameObject().AddComponent<XAxisEnemyController1>();
    public YAxisEnemyController flyer = new GameObject().AddComponent<YAxisEnemyController>();
    public SlimeBossAI boss = new GameObject().AddComponent<SlimeBossAI>();

    public Level()
    {
        // The boss gets a parent object, and the state report prints that parent's destroyed flag
        // as the room.
        boss.transform.parent = new GameObject().transform;
        boss.slime = boss.gameObject;
        boss.player = new GameObject();
        boss.healthBar = new GameObject().AddComponent<Slider>();
        boss.anim = boss.gameObject.AddComponent<Animator>();
        boss.goal = new GameObject();
        boss.goal.SetActive(false);
    }

    public void Run(float seconds)
    {
        // Each frame steps a fixed 1/60 s, for Math.Round(seconds * 60) frames: 0.5 gives 30
        // frames, and 0.1 gives 6 because 0.1f * 60 rounds to 6.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++) Engine.Frame(1 / 60f);
    }

    static void Main()
    {
        var level = new Level();
        var boss = level.boss;
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            float number = 0;
            // A command needs exactly one argument after a single space, and that argument must
            // parse as a float; anything else prints the usage line. "hit" casts the number to
            // int, so "hit 12.7" does 12 damage.
            bool read = words.Length == 2 && float.TryParse(words[1], out number);
            if (read && words[0] == "run") level.Run(number);
            else if (read && words[0] == "player") boss.player.transform.position = new Vector3(number, 0, 0);
            else if (read && words[0] == "hit") boss.TakeDamage((int)number);
            else Console.WriteLine("? run SECONDS, player X or hit DAMAGE");
            // The state line is printed after every input line, even an unrecognised one.
            Console.WriteLine($"walker {level.walker.transform.position.x:0.00} {level.walker.transform.localScale.x}, walker1 {level.walker1.transform.position.x:0.00}, flyer {level.flyer.transform.position.y:0.00}, boss turned {boss.transform.eulerAngles.y} health {boss.healthBar.value} [{string.Join(" ", boss.anim.triggers)}] dead {boss.gameObject.destroyed}, goal {boss.goal.activeSelf}, room gone {boss.transform.parent.gameObject.destroyed}");
        }
    }
}
