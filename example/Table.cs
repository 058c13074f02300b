// Plays the engine's part: builds the table, then plays a frame for each line of standard input.
using System.Reflection;
using UnityEngine;

public static class Table
{
    public static void Main()
    {
        GameObject ball = new() { tag = "Player" };
        Rigidbody body = ball.AddComponent<Rigidbody>();
        Collider collider = ball.AddComponent<Collider>();
        GameObject bumper = new();
        bumper.transform.position = new Vector3(0, 0, 5);
        // Set goes by private field names on the script's own type; a name that is not found makes
        // GetField return null and SetValue throw.
        Set(bumper.AddComponent<Bumper>(), "OnHit", Print("bumper hit"));
        GameObject flipper = new();
        HingeJoint hinge = flipper.AddComponent<HingeJoint>();
        Set(flipper.AddComponent<Flipper>(), "OnHit", Print("flipper hit"), "restingPosition", -30f, "targetPosition", 30f);
        GameObject plunger = new();
        SpringJoint spring = plunger.AddComponent<SpringJoint>();
        plunger.AddComponent<Plunger>();
        GameObject drain = new();
        Set(drain.AddComponent<BallReset>(), "OnReset", Print("ball reset"), "ball", ball.transform, "resetPosition", new Vector3(4, 0, -8));
        // Only the flipper and the plunger get Start, once, before the first line is read.
        flipper.SendMessage("Start");
        plunger.SendMessage("Start");
        // Reading stops at end of input, when ReadLine returns null.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            string[] words = line.Split(' ');
            // The button state is rewritten on every line, so "left" holds the button only for the
            // frame its line names it.
            Input.mouseButtons[0] = words.Contains("left");
            // Space counts as newly pressed only on a line that contains "space"; the next line
            // clears it.
            Input.keyDown = words.Contains("space") ? KeyCode.Space : KeyCode.None;
            // Updates run before the collisions and the drain named on the same line.
            flipper.SendMessage("Update");
            plunger.SendMessage("Update");
            foreach (string word in words)
            {
                GameObject hit = word == "bumper" ? bumper : word == "flipper" ? flipper : null;
                // Each word makes its own hit, so "bumper bumper" hits twice, with one contact at
                // the ball's position at that moment.
                hit?.SendMessage("OnCollisionEnter", new Collision(ball, [new(ball.transform.position)]));
                if (word == "drain")
                {
                    drain.SendMessage("OnTriggerEnter", collider);
                }
            }
            // The printed state is taken after every message for the line.
            Console.WriteLine($"{ball.transform.position} {body.velocity} {hinge.spring.targetPosition} {spring.maxDistance}");
        }
    }

    // Sets serialized fields from name and value pairs, as the engine does from a scene.
    private static void Set(object component, params object[] pairs)
    {
        for (int i = 0; i < pairs.Length; i += 2)
        {
            // Pairs are read as name then value; an odd count makes pairs[i + 1] throw.
            component.GetType().GetField((string)pairs[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, pairs[i + 1]);
        }
    }

    private static UnityEvent Print(string text) => () => Console.WriteLine(text);
}
