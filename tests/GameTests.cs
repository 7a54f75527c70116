/*
 * Runs xUnit checks on the settings and username scripts by wiring them the way the example does.
 * StartSettings fills a SettingsManager with two images, a colour list, a scene name and a
 * transition, then sends Start. AssertColors requires both images to hold one colour. The
 * constructor clears the PlayerPrefs held in memory before each test, so colours saved by one test
 * cannot carry into the next. Commands go through SendMessage, just as the example sends its
 * command-line arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EasyTransition;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// White is the stub Image's starting colour, so it stands for "nothing was applied".
    /// </summary>
    private static readonly Color White = new Color(1, 1, 1), Red = new Color(1, 0, 0), Green = new Color(0, 1, 0), Blue = new Color(0, 0, 1);

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
    }

    private static SettingsManager StartSettings(params Color[] colors)
    {
        SettingsManager settings = new GameObject().AddComponent<SettingsManager>();
        settings.targetImage = new GameObject().AddComponent<Image>();
        settings.buttonImage = new GameObject().AddComponent<Image>();
        settings.colors = new List<Color>(colors);
        settings.sceneName = "MainMenu";
        settings.transition = new TransitionSettings();
        // Start is sent only after every field is set, matching the engine calling Start after the
        // editor has filled the fields.
        settings.gameObject.SendMessage("Start");
        return settings;
    }

    private static void AssertColors(SettingsManager settings, Color expected)
    {
        Assert.Equal(expected, settings.targetImage.color);
        Assert.Equal(expected, settings.buttonImage.color);
    }

    [Fact]
    public void ChangeColorCyclesBothImagesAndWraps()
    {
        SettingsManager settings = StartSettings(Red, Green, Blue);
        // With three colours, the first ChangeColor must give Red rather than Green, and the
        // fourth must give Red again. So cycling starts before the first entry and wraps from the
        // last entry back to the first.
        foreach (Color expected in new[] { Red, Green, Blue, Red })
        {
            settings.gameObject.SendMessage("ChangeColor");
            AssertColors(settings, expected);
        }
    }

    [Fact]
    public void StartRestoresTheSavedColourAndChangeColorGoesOnAfterIt()
    {
        // This throwaway object's one ChangeColor is expected to store Red. The fresh object must
        // then start Red and move on to Green.
        StartSettings(Red, Green, Blue).gameObject.SendMessage("ChangeColor");
        SettingsManager settings = StartSettings(Red, Green, Blue);
        AssertColors(settings, Red);
        settings.gameObject.SendMessage("ChangeColor");
        AssertColors(settings, Green);
    }

    [Fact]
    public void StartKeepsTheEditorColoursWhenASavedValueDoesNotParse()
    {
        // The next test restores red from this same ImageColor string. Here both images must stay
        // white, so one unparsable value leaves both editor colours untouched.
        PlayerPrefs.SetString("ImageColor", "FF0000FF");
        PlayerPrefs.SetString("ButtonColor", "not a colour");
        AssertColors(StartSettings(Red), White);
    }

    [Fact]
    public void WithNoColoursStartRestoresAndChangeColorChangesNeitherImage()
    {
        PlayerPrefs.SetString("ImageColor", "FF0000FF");
        PlayerPrefs.SetString("ButtonColor", "FF0000FF");
        // The colour list is empty. The saved red is still expected to be restored, and
        // ChangeColor must leave both images red.
        SettingsManager settings = StartSettings();
        settings.gameObject.SendMessage("ChangeColor");
        AssertColors(settings, Red);
    }

    [Fact]
    public void ResetGameDeletesTheSaveFilesAndLoadsTheScene()
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "progress.save"), "1");
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "level.save"), "2");
        StringWriter output = new StringWriter();
        // Output is captured because the transition stub reports the scene only through Debug.Log,
        // which writes to Console.Out.
        Console.SetOut(output);
        StartSettings(Red).gameObject.SendMessage("ResetGame");
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.save"));
        Assert.Contains("Loading scene MainMenu", output.ToString());
    }

    [Fact]
    public void UsernameGeneratorFillsTheTextOnItsOwnObject()
    {
        GameObject label = new GameObject();
        TextMeshProUGUI text = label.AddComponent<TextMeshProUGUI>();
        label.AddComponent<UsernameGenerator>();
        // Only the suffix of the generated text is checked.
        label.SendMessage("Start");
        Assert.EndsWith("@email.com", text.text);
    }
}
