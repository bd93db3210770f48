// Does Unity's part: loads the scene, then plays input lines "horizontal mouseX mouseY button frames".
using UnityEngine;
using UnityEngine.UIElements;

public class Program
{
    public static void Main()
    {
        Engine.scene.Clear();
        new GameObject("floor") { tag = "Floor" }.AddComponent<BoxCollider2D>().size = new(40, 1);
        var bullet = new GameObject("bullet");
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<Bullet>();
        // Taking the template out of the scene means it gets no Start, Update, gravity or
        // collisions of its own; the barrels still hold it in their bullet field.
        Engine.scene.Remove(bullet);
        void Tank(string name, string tag, float x, bool canShoot)
        {
            var tank = new GameObject(name) { tag = tag };
            tank.transform.localPosition = new(x, 1);
            tank.AddComponent<BoxCollider2D>().size = new(1, 1);
            // The barrel is its own scene object parented to the tank, so it sits 0.6 above the
            // tank: for the player tank at -5,1 it prints as -5.00,1.60.
            var barrel = new GameObject(name + "_0").AddComponent<Barrel>();
            (barrel.transform.parent, barrel.transform.localPosition) = (tank.transform, new(0, 0.6f));
            (barrel.bullet, barrel.isActive, barrel.launchForce, barrel.shotPoint, barrel.CanShoot) = (bullet, tank.AddComponent<TankMove>(), 15, barrel.transform, canShoot);
        }
        Tank("spacetamk", "Player1", -5, true);
        Tank("aliebtamk", "Player2", 5, false);
        var scores = new GameObject("scoreboard").AddComponent<Scores>();
        var view = new GameObject("UI").AddComponent<UIDocument>();
        (view.transform.parent, view.visualTreeAsset) = (scores.transform, new() { path = "Assets/UI/Scores.uxml" });
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // A line with fewer than five numbers fails at v[4], and a token that is not a number
            // makes float.Parse throw.
            var v = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();
            // The button is held only when the fourth field is exactly 1; a release becomes a
            // mouse-up on the first frame where it is not.
            for (var i = 0; i < v[4]; i++) Engine.Frame(v[0], new(v[1], v[2]), v[3] == 1);
            Console.WriteLine(string.Concat(Engine.scene.Select(g => $"{g.name} {g.transform.position.x:F2},{g.transform.position.y:F2} {g.transform.rotation.angle:F0}°; ")) + $"score {scores.player1Text?.text}:{scores.player2Text?.text}");
        }
    }
}
