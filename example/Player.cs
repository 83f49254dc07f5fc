using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// Plays Unity's part for the menu: makes its object on a 1280x720 screen, then runs it frame after frame.
public class Player
{
    public const float Step = 0.02f;
    /// <summary>
    /// Names stand at fixed positions in customStyles. The blanks keep each later name at its
    /// index.
    /// </summary>
    static readonly string[] styleNames =
    {
        "notice", "", "", "", "day", "night", "", "", "", "", "", "yes", "no", "sound-on", "sound-off",
        "play", "more", "share", "", "game-demo", "vr-demo", "back", "next", "lets-play", "game-mode",
        "simulation-mode", "double-view", "single-view",
    };
    readonly mainmenu menu;
    readonly AudioSource music;

    /// gyro: as on a phone whose gyroscope is there and on.
    public Player(bool gyro)
    {
        Screen.width = 1280;
        Screen.height = 720;
        SystemInfo.supportsGyroscope = Input.gyro.enabled = gyro;
        var menuObject = new GameObject();
        music = menuObject.AddComponent<AudioSource>();
        menu = menuObject.AddComponent<mainmenu>();
        // Each public texture field gets a texture named after the field, so a drawn texture shows
        // as e.g. texTitle.
        foreach (var field in typeof(mainmenu).GetFields().Where(f => typeof(Texture).IsAssignableFrom(f.FieldType)))
            field.SetValue(menu, new Texture2D { name = field.Name });
        menu.skin = new GUISkin { customStyles = styleNames.Select(name => new GUIStyle { name = name }).ToArray() };
    }

    public bool Running => Application.loadedLevelName == null && !Application.quitting;

    public void Start()
    {
        Call("Start");
        Frame();
    }

    /// One frame: game time moves on and the due invokes run, then Update and an OnGUI pass.
    public void Frame()
    {
        Time.Advance(Step);
        if (Running)
        {
            Call("Update");
            GUI.drawn.Clear();
            Call("OnGUI");
        }
        // A click or key lasts one frame only; the next OnGUI pass sees a plain repaint and no
        // key.
        Event.current.type = EventType.Repaint;
        Input.keyDown = KeyCode.None;
    }

    /// A click in the middle of the button of that name on the screen; false when there is none.
    public bool Click(string name)
    {
        var button = GUI.drawn.FirstOrDefault(d => d.kind == "button" && d.name == name);
        if (button.name == null)
            return false;
        var rect = button.rect;
        Event.current = new Event { type = EventType.MouseUp, mousePosition = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2) };
        // The first frame delivers the click, and the second draws the resulting screen for Shown.
        Frame();
        Frame();
        return true;
    }

    public void Escape()
    {
        Input.keyDown = KeyCode.Escape;
        Frame();
    }

    public void Wait(float seconds)
    {
        // Rounds up to whole frames, e.g. 0.05 s runs 3 frames. Zero or less runs none, and the
        // loop stops once Running turns false.
        for (var frames = (int)Math.Ceiling(seconds / Step); frames > 0 && Running; frames--)
            Frame();
    }

    /// The screen as it stands: a line a drawn item, then the music.
    public string Shown() =>
        string.Concat(GUI.drawn.Select(d => $"{d.kind} {d.name} {Round(d.rect.x)},{Round(d.rect.y)} {Round(d.rect.width)}x{Round(d.rect.height)}\n"))
        + $"music {(music.isPlaying ? "playing" : "stopped")}, volume {AudioListener.volume}\n";

    /// <summary>
    /// Halves round to even: 2.5 gives 2 and 3.5 gives 4.
    /// </summary>
    static int Round(float value) => (int)Math.Round(value);

    void Call(string method) => typeof(mainmenu).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
}
