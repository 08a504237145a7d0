// The host's part of play: runs the game's frames and delivers the player's input, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Within this class, frames advance only in Start and in the wait command; every other command
/// acts on the loaded scene between two frames.
/// </summary>
public static class Host
{
    /// <summary>
    /// Every frame advances the game by this fixed step, so wait turns seconds into a frame count:
    /// 1 second is 30 frames.
    /// </summary>
    public const float FrameLength = 1f / 30f;

    /// <summary>Loads the build's first scene, the menu, and plays its first frame before any input.</summary>
    public static void Start()
    {
        // Register fills the scene list before any scene is loaded by name.
        Scenes.Register();
        SceneManager.Load("Menu");
        SceneManager.Frame(FrameLength);
    }

    /// <summary>Carries out one command; returns what it has to say, or null.</summary>
    public static string Do(string line)
    {
        // The cut at '#' comes before quotes are read, so a '#' anywhere ends the command; the
        // rest splits into quoted strings or runs of non-space, with quotes trimmed, so press
        // "Level 3" # go gives press and Level 3.
        var words = Regex.Matches(line.Split('#')[0], "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        if (words.Length == 0) return null;
        // A missing word (an index past the array) or a word that does not parse throws, and the
        // catch below turns it into a one-line reply instead of stopping the run.
        try
        {
            switch (words[0])
            {
                case "press":
                    // GameObject.Find returns only an active object, so a button under a hidden
                    // panel cannot be pressed; where names repeat, the first active match is used.
                    var button = GameObject.Find(words[1])?.GetComponent<Button>();
                    if (button == null) return "press: no active button " + words[1];
                    button.onClick.Invoke();
                    return null;
                case "slide":
                    var slider = GameObject.Find(words[1])?.GetComponent<Slider>();
                    if (slider == null) return "slide: no active slider " + words[1];
                    slider.value = Number(words[2]);
                    return null;
                case "wait":
                    // Seconds round to whole frames: wait 0.5 runs 15 frames, while wait 0.01
                    // rounds to 0 and runs none.
                    int frames = (int)Math.Round(Number(words[1]) / FrameLength);
                    for (int i = 0; i < frames; i++) SceneManager.Frame(FrameLength);
                    return null;
                case "touch":
                case "leave":
                case "hit":
                    // The command word itself is passed on as the kind of contact.
                    return Contact(words[0], words[1], words[2]);
                case "move":
                    Active(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                    return null;
                case "where":
                    var at = Active(words[1]).transform.position;
                    // Each coordinate is rounded to two places in invariant culture, so where
                    // "Spiderman (7)" at the start gives Spiderman (7) at 0 10 0.
                    return words[1] + " at " + string.Join(" ", new[] { at.x, at.y, at.z }.Select(v => Math.Round(v, 2).ToString(CultureInfo.InvariantCulture)));
                case "event":
                    // An optional fourth word is parsed as a bool (true or false, in any case) and
                    // passed to methods that take one value; without it, null is passed.
                    Active(words[1]).SendMessage(words[2], words.Length > 3 ? bool.Parse(words[3]) : null);
                    return null;
                case "drag":
                    // drag 5 -2 sets Mouse X to 5 and Mouse Y to -2.
                    CrossPlatformInputManager.SetAxis("Mouse X", Number(words[1]));
                    CrossPlatformInputManager.SetAxis("Mouse Y", Number(words[2]));
                    return null;
                case "show":
                    return Show();
            }
            // Reached only when no case matched, since every case returns.
            return "unknown command: " + words[0];
        }
        catch (Exception e)
        {
            // The reply starts with the command word, then the exception's message, such as move
            // with too few words.
            return words[0] + ": " + e.Message;
        }
    }

    /// <summary>
    /// Invariant culture makes 0.5 parse the same whatever the machine's locale; a comma as decimal
    /// mark fails here.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static GameObject Active(string name)
    {
        // The throw expression turns a missing or inactive object into an exception that Do
        // reports as a reply.
        return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
    }

    /// <summary>Each of the two gets the other's collider, as Unity's physics would send it.</summary>
    static string Contact(string kind, string a, string b)
    {
        // Both objects must be active, or Active throws before any message is sent.
        var first = Active(a).GetComponent<Collider>();
        var second = Active(b).GetComponent<Collider>();
        // Nothing is sent unless both sides have an enabled collider, so a contact never reaches
        // just one of them.
        if (first == null || !first.enabled || second == null || !second.enabled) return kind + ": both need an enabled collider";
        if (kind == "hit")
        {
            // A hit goes to OnCollisionEnter with a Collision naming the other object; first is
            // told before second.
            first.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = second.gameObject });
            second.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = first.gameObject });
            return null;
        }
        // touch and leave become trigger enter and exit, each side getting the other's collider.
        string message = kind == "touch" ? "OnTriggerEnter" : "OnTriggerExit";
        first.gameObject.SendMessage(message, second);
        second.gameObject.SendMessage(message, first);
        return null;
    }

    static string Show()
    {
        var text = new StringBuilder("scene " + SceneManager.activeSceneName + "\n");
        // FindObjectsOfType skips inactive objects, so only showing panels are listed, picked by a
        // name ending in Pnl or Panel, such as MenuPnl or TutorialPanel.
        var names = Object.FindObjectsOfType<Transform>().Select(t => t.name);
        text.AppendLine("panels: " + string.Join(", ", names.Where(n => n.EndsWith("Pnl") || n.EndsWith("Panel"))));
        text.AppendLine("buttons: " + string.Join(", ", Object.FindObjectsOfType<Button>().Select(b => b.name)));
        text.AppendLine("sliders: " + string.Join(", ", Object.FindObjectsOfType<Slider>().Select(s => s.name + " " + s.value.ToString(CultureInfo.InvariantCulture))));
        // Empty labels are left out.
        foreach (var label in Object.FindObjectsOfType<Text>().Where(t => t.text != ""))
            text.AppendLine("text " + label.name + ": " + label.text);
        // health is null on the menu, where no HealthSystem exists; Unity's bool conversion of it
        // then drops the health part.
        var health = Object.FindObjectOfType<HealthSystem>();
        text.AppendLine("score " + GamePlay.Score + (health ? ", health " + health.CurrentHp : ""));
        // A key never saved reads as 0, GetInt's default.
        text.Append("saved TotalCash " + PlayerPrefs.GetInt("TotalCash") + ", LevelNumber " + PlayerPrefs.GetInt("LevelNumber") + ", ToatalUnlockLevels " + PlayerPrefs.GetInt("ToatalUnlockLevels"));
        return text.ToString();
    }
}
