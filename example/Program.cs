// Does the engine's part: builds what the scene holds, fills the fields the editor would fill, sends Start,
// then sends each command-line argument (ChangeColor or ResetGame) to the settings object.
using System;
using System.Collections.Generic;
using EasyTransition;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

Image panel = new GameObject().AddComponent<Image>();
Image button = new GameObject().AddComponent<Image>();
SettingsManager settings = new GameObject().AddComponent<SettingsManager>();
settings.targetImage = panel;
settings.buttonImage = button;
settings.colors = new List<Color> { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
settings.sceneName = "MainMenu";
settings.transition = new TransitionSettings();

GameObject label = new GameObject();
TextMeshProUGUI text = label.AddComponent<TextMeshProUGUI>();
label.AddComponent<UsernameGenerator>();

settings.gameObject.SendMessage("Start");
label.SendMessage("Start");
Console.WriteLine("username " + text.text);
PrintColors();
foreach (string command in args)
{
    settings.gameObject.SendMessage(command);
    PrintColors();
}

void PrintColors() => Console.WriteLine($"panel {ColorUtility.ToHtmlStringRGBA(panel.color)} button {ColorUtility.ToHtmlStringRGBA(button.color)}");
