// Plays Unity's part: builds the levels in code, then runs one frame per line of standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Last line printed for each object name, so a frame prints only objects whose line is new or
    /// changed. It is never cleared, so an object with the same name and state in a newly loaded
    /// level is not printed again. Objects that share a name share one entry.
    /// </summary>
    private static Dictionary<string, string> shown = new Dictionary<string, string>();

    // The hall museum_hall03, or a room for any other name.
    public static void Build(string level)
    {
        Console.WriteLine("level " + level);
        GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(Animation));
        // Built in every level and tagged Player, which Main and the tests use to find the
        // player's side of a trigger.
        GameObject player = new GameObject("Player", typeof(Collider), typeof(roomLauncher));
        player.tag = "Player";
        player.GetComponent<roomLauncher>().playerCamera = camera;
        if (level == "museum_hall03")
        {
            // Taken out of the level, the hall's player acts as a prefab: it gets no messages and
            // Find does not see it. A copy made by Object.Instantiate carries its components,
            // quitGame included, and joins the level with the Player tag.
            Engine.objects.Remove(player);
            player.AddComponent(typeof(quitGame));
            paintingUnlock unlock = new GameObject("Paintings", typeof(paintingUnlock)).GetComponent<paintingUnlock>();
            for (int i = 1; i <= 14; i++)
            {
                // {0:00} pads the number, so i = 3 gives painting03 tagged room03. The field of
                // paintings with that same name is then set by reflection.
                GameObject painting = new GameObject(string.Format("painting{0:00}", i), typeof(Renderer), typeof(Collider));
                painting.tag = string.Format("room{0:00}", i);
                typeof(paintings).GetField(painting.name).SetValue(unlock.paintings, painting);
            }
            unlock.gameEnd = new GameObject("GameEnd");
            new GameObject("End", typeof(Collider), typeof(endGame));
            new GameObject("Spawn", typeof(spawnPoint)).GetComponent<spawnPoint>().player = player;
        }
        else
        {
            camera.AddComponent(typeof(freeCam));
            camera.AddComponent(typeof(wireFrame01));
            flyingCamera fly = new GameObject("FlyCam", typeof(Camera), typeof(flyingCamera)).GetComponent<flyingCamera>();
            fly.defaultCam = camera;
            fly.playerObject = player;
            new GameObject("Exit", typeof(Collider), typeof(roomComplete));
            new GameObject("Herb", typeof(herbBillboard)).GetComponent<herbBillboard>().freezeXY_Axes = true;
            new GameObject("Rooms", typeof(newRooms));
            player.transform.position = new Vector3(0, 1.26f, -5);
        }
    }

    public static void Main()
    {
        // Set before the first Load, which calls build.
        Engine.build = Build;
        Engine.Load("museum_hall03");
        bool locked = false;
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // A word is split on ':' or '='. For example, enter:painting03 sends a trigger,
                // and wait=1.5 moves the clock 1.5 seconds. Vertical=1 sets an axis, and any other
                // word, such as escape, is a held key; Frame clears keys and axes, so both last
                // one frame.
                string[] parts = word.Split(':', '=');
                if (parts[0] == "enter" || parts[0] == "exit")
                {
                    // Find sees only active objects in the level, so an unknown name sends
                    // nothing.
                    GameObject other = GameObject.Find(parts[1]);
                    if (other != null)
                        Engine.Trigger(GameObject.FindWithTag("Player"), other, parts[0] == "enter");
                }
                else if (parts[0] == "wait")
                    Engine.time += float.Parse(parts[1], CultureInfo.InvariantCulture);
                else if (parts.Length == 2)
                    Input.axes[parts[0]] = float.Parse(parts[1], CultureInfo.InvariantCulture);
                else
                    Input.held.Add(word);
            }
            // Each line, even an empty one, runs exactly one frame.
            Engine.Frame();
            foreach (GameObject target in Engine.objects)
            {
                Vector3 p = target.transform.position;
                Quaternion r = target.transform.rotation;
                string state = string.Format(CultureInfo.InvariantCulture, "{0} at ({1:F2}, {2:F2}, {3:F2}) rotation ({4:F2}, {5:F2}, {6:F2}, {7:F2})", target.name, p.x, p.y, p.z, r.x, r.y, r.z, r.w)
                    + (target.active ? "" : " inactive") + (target.renderer != null && !target.renderer.enabled ? " hidden" : "")
                    + (target.animation != null && target.animation.playing != null ? " playing " + target.animation.playing : "")
                    + (target.camera != null && target.camera.wireframe ? " wireframe" : "");
                string before;
                if (!shown.TryGetValue(target.name, out before) || before != state)
                    Console.WriteLine(state);
                shown[target.name] = state;
            }
            // locked starts false and keeps the last state printed, so only changes are reported.
            if (Screen.lockCursor != locked)
                Console.WriteLine("cursor locked: " + (locked = Screen.lockCursor));
        }
        if (Engine.quit)
            Console.WriteLine("the game quits");
    }
}
