using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EasyTransition;

/// <summary>
/// Applies the saved theme on start and lets the player cycle theme colours and reset progress. The
/// same colour is always written to both the panel and the button.
/// </summary>
public class SettingsManager : MonoBehaviour
{
    public Image targetImage; // Reference to the UI Image component
    public Image buttonImage; // Reference to the UI Button image component

    public List<Color> colors = new List<Color>(); // List of colors to choose from

    private int currentIndex = 0; // Index to track the current color

    public TransitionSettings transition; 
    private const string ImageColorKey = "ImageColor";
    private const string ButtonColorKey = "ButtonColor";
    public string sceneName;

    

    private void Start()
    {
        // Load saved colors
        LoadColors();
    }

    public void ResetGame()
    {
        SaveSystem.DeleteAllSaveData();

        // Save data is deleted before the transition starts, so the scene that loads never sees
        // the old progress.
        TransitionManager.Instance().Transition(sceneName, transition, 0);
    }

    /// <summary>
    /// The first call applies the colour after the one loaded from prefs, or colors[0] when none was
    /// loaded or that one is not in the list.
    /// </summary>
    public void ChangeColor()
    {
        if (colors.Count == 0)
        {
            Debug.LogError("No colors defined in the colors list!");
            return;
        }
        // Get the current color from the list
        Color currentColor = colors[currentIndex];

        // Set the color of the target Image
        targetImage.color = currentColor;

        // Set the color of the button image
        buttonImage.color = currentColor;

        // Save colors
        SaveColor(currentColor, ImageColorKey);
        // Both keys are always written, so LoadColors, which needs both, finds either both or
        // neither.
        SaveColor(currentColor, ButtonColorKey);

        // Move to the next color in the list, wrapping around to the start if necessary
        currentIndex = (currentIndex + 1) % colors.Count;
    }

    private void SaveColor(Color color, string key)
    {
        // Save color using PlayerPrefs
        PlayerPrefs.SetString(key, ColorUtility.ToHtmlStringRGBA(color));
        // Writes to disk at once so the choice survives a crash or forced quit, at the cost of a
        // disk write per click.
        PlayerPrefs.Save();
    }

    private void LoadColors()
    {
        // Load color using PlayerPrefs
        if (PlayerPrefs.HasKey(ImageColorKey) && PlayerPrefs.HasKey(ButtonColorKey))
        {
            Color imageColor, buttonColor;
            // Values are stored without the leading '#' (e.g. "FF0000FF"), so it is added back
            // before parsing. If either value fails to parse, neither image changes and the editor
            // colours stay.
            if (ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(ImageColorKey), out imageColor) && ColorUtility.TryParseHtmlString("#" + PlayerPrefs.GetString(ButtonColorKey), out buttonColor))
            {
                targetImage.color = imageColor;
                buttonImage.color = buttonColor;
                // Compared in saved form, since floats do not survive the round trip exactly.
                int savedIndex = colors.FindIndex(color => ColorUtility.ToHtmlStringRGBA(color) == PlayerPrefs.GetString(ImageColorKey));
                if (savedIndex >= 0)
                {
                    currentIndex = (savedIndex + 1) % colors.Count;
                }
                return;
            }
        }
    }
}
