// Does the Unity editor's part: builds the scene, then runs its frames from typed lines.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
    public static void LoadScene()
    {
        Scene.objects.Clear();
        Time.time = 0;
        // This object is never added to Scene.objects, so its components get no Start or Update.
        // It only serves as the object handed to each ship's bullet field.
        GameObject bullet = new GameObject("Untagged", new Vector2(0, 0));
        bullet.AddComponent<MoveForward>();
        bullet.AddComponent<DetectCollisions>();
        bullet.AddComponent<DestroyOutOfBounds>();
        bullet.AddComponent<Collider2D>().radius = 0.1f;
        AddShip<PlayerScript>("Player", -3, 0.25f, bullet);
        AddShip<EnemyScript>("Enemy", 3, 0.5f, bullet);
    }

    private static void AddShip<T>(string tag, float y, float radius, GameObject bullet) where T : Component, new()
    {
        GameObject ship = new GameObject(tag, new Vector2(0, y));
        // T must declare a non-public instance field named bullet, because the result of GetField
        // is used without a check.
        typeof(T).GetField("bullet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ship.AddComponent<T>(), bullet);
        ship.AddComponent<Collider2D>().radius = radius;
        Scene.objects.Add(ship);
    }

    public static void Main()
    {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Play(line));
        }
    }

    /// <summary>
    /// A line gives the frame count, the horizontal axis, the vertical axis and an optional space.
    /// For example, "10 1 0" runs ten frames with Horizontal at 1.
    /// </summary>
    public static string Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.axes["Horizontal"] = float.Parse(words[1]);
        Input.axes["Vertical"] = float.Parse(words[2]);
        // Keys are cleared on every call, so space is held only during the frames of a line that
        // names it.
        Input.keys.Clear();
        if (words.Contains("space"))
        {
            Input.keys.Add(KeyCode.Space);
        }
        for (int frame = 0; frame < int.Parse(words[0]); frame++)
        {
            Scene.Frame();
        }
        // Objects print in Scene.objects order, e.g. "t=0.04 Player(0.00,-3.00) Enemy(0.00,3.00)
        // ...".
        return $"t={Time.time:F2}" + string.Concat(Scene.objects.Select(o => $" {o.tag}({o.transform.position.x:F2},{o.transform.position.y:F2})"));
    }
}
