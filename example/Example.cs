// Plays the engine's part: builds the scene that the scripts expect, starts them,
// then drives frames and sends the trigger messages that physics would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void BuildScene()
    {
        // The scene list is static and GameObject.Find returns the first match, so objects left
        // from an earlier build would shadow the new ones.
        GameObject.scene.Clear();
        new GameObject("GameController").AddComponent<GameControllerScript>();
        new GameObject("LifeText").AddComponent<Text>().text = "Lives: 3";

        // Tagged gives every object a Collider2D, which Touch passes to both sides.
        var player = Tagged("Player", "Player");
        player.transform.position = new Vector2(0, 1);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        var controller = player.AddComponent<PlayerControllerScript>();
        // GetField looks only at non-public instance fields; a misspelled name makes it return
        // null, and SetValue then throws.
        Serialize(controller, "playerSpeed", 5f);
        Serialize(controller, "playerJumpStrength", 300f);
        player.AddComponent<PlayerStatsScript>();
        player.AddComponent<PlayerPickupScript>();
        var feet = Tagged("Feet", "Untagged");
        // Parenting the feet to the player lets the stub's GetComponentInParent and
        // GetComponentInChildren walk between the two objects.
        feet.transform.parent = player.transform;
        feet.AddComponent<GroundCheckScript>();

        var enemy = Tagged("Enemy", "Enemy");
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<EnemyControllerScript>().enemySpeed = 2;
        Tagged("DeathBox", "Untagged").AddComponent<DeathBoxScript>();
        foreach (var tag in new[] { "Ground", "EnemyBlock", "Life", "ScoreItem", "Finish" }) Tagged(tag, tag);

        // Start is sent only once every object exists, so any Start can find any other object. A
        // Start that adds or removes scene objects would throw here, because the list is being
        // enumerated.
        foreach (var o in GameObject.scene) o.SendMessage("Start");
    }

    static GameObject Tagged(string name, string tag)
    {
        var o = new GameObject(name) { tag = tag };
        o.AddComponent<Collider2D>();
        return o;
    }

    // As the engine sets a script's serialized fields from the scene.
    static void Serialize(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    public static void Frame(float deltaTime = 0.02f)
    {
        // Time.deltaTime is static and keeps its value, so every frame sets it before Update runs
        // on each object in creation order.
        Time.deltaTime = deltaTime;
        foreach (var o in GameObject.scene) o.SendMessage("Update");
    }

    // Both colliders are told, as physics tells them.
    public static void Touch(string a, string b, string message = "OnTriggerEnter2D")
    {
        // An unknown name makes Find return null, and the next line then throws.
        GameObject one = GameObject.Find(a), other = GameObject.Find(b);
        // The first named object hears of the contact before the second.
        one.SendMessage(message, other.GetComponent<Collider2D>());
        other.SendMessage(message, one.GetComponent<Collider2D>());
    }

    public static void Main()
    {
        BuildScene();
        var player = GameObject.Find("Player");
        var body = player.GetComponent<Rigidbody2D>();
        var enemy = GameObject.Find("Enemy").GetComponent<Rigidbody2D>();
        var lives = GameObject.Find("LifeText").GetComponent<Text>();
        var sprite = player.GetComponent<SpriteRenderer>();

        Input.SetAxis("Horizontal", 1);
        Frame();
        Console.WriteLine($"1. run right: velocity {body.velocity}, flipX {sprite.flipX}");
        Input.SetAxis("Horizontal", -1);
        Frame();
        Console.WriteLine($"   run left: velocity {body.velocity}, flipX {sprite.flipX}");
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Jump", 1);
        // The contact comes before the frame, so the player is grounded when Update reads the Jump
        // axis.
        Touch("Feet", "Ground");
        Frame();
        Console.WriteLine($"2. jump on the ground: velocity {body.velocity}");
        // Jump stays at 1, so this frame shows whether the player can jump in the air.
        Touch("Feet", "Ground", "OnTriggerExit2D");
        Frame();
        Console.WriteLine($"   jump in the air: velocity {body.velocity}");
        Console.WriteLine($"3. enemy patrols: velocity {enemy.velocity}");
        Touch("Enemy", "EnemyBlock");
        Frame();
        Console.WriteLine($"   at a block: velocity {enemy.velocity}, scale {enemy.transform.localScale}");
        // Moving the player away from the start makes a reset to (0, 1) visible in the output.
        player.transform.position = new Vector2(6, 4);
        Touch("Enemy", "Player");
        Console.WriteLine($"4. enemy meets the player at (6, 4): {lives.text}, position {player.transform.position}");
        Touch("Player", "DeathBox");
        Console.WriteLine($"5. death box: {lives.text}");
        Touch("Player", "Life");
        Console.WriteLine($"6. life pickup: {lives.text}, pickup in the scene {GameObject.Find("Life") != null}");
        Touch("Player", "ScoreItem");
        Console.WriteLine($"   score item: {lives.text}");
        Touch("Feet", "Enemy");
        Console.WriteLine($"7. stomp: enemy in the scene {GameObject.Find("Enemy") != null}");
        // Write adds no newline, so the finish message from Debug.Log completes this line.
        Console.Write("8. finish: ");
        Touch("Player", "Finish");
    }
}
