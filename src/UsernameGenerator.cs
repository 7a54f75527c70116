/*
 * Puts one randomly chosen email-style string into a TextMeshPro UI text once, when the component
 * starts. Start finds the text target first, then picks from the fixed array, so the shown name
 * changes each time the scene loads and is never saved.
 */
using UnityEngine;
using TMPro;

public class UsernameGenerator : MonoBehaviour
{
    /// <summary>
    /// Can be left empty in the Inspector; Start then looks for the text on this GameObject.
    /// </summary>
    public TextMeshProUGUI textMeshProUGUI;
    /// <summary>
    /// Fixed pool of display strings; Start reads only its length and one entry.
    /// </summary>
    private string[] usernames = new string[]
    {
        "girthmaster@email.com",
        "dongslinger@email.com",
        "poonsmasher@email.com",
        "hunkymcchunky@email.com",
        "studmuffin_69@email.com",
        "biggiebulge@email.com",
        "bootybuster@email.com",
        "thicc_thrasher@email.com",
        "king_dong_007@email.com",
        "meat_maestro@email.com",
        "poundtown_patrol@email.com",
        "slickstick@email.com",
        "sultanofswat@email.com",
        "girthzilla_420@email.com",
        "shafted_master@email.com",
        "throbby_knobber@email.com",
        "hotrod_hero@email.com",
        "manly_muffin@email.com",
        "the_beef_chief@email.com",
        "hunky_hammer@email.com",
        "ironrod_69@email.com",
        "plower_power@email.com",
        "lover_lever@email.com",
        "thedongfather@email.com",
        "big_johnson_007@email.com",
        "chunkylover@email.com",
        "massive_mallet@email.com",
        "plowking_3000@email.com",
        "thorsthruster@email.com",
        "joystick_king@email.com",
        "thunder_thighs@email.com",
        "mr_thickstick@email.com",
        "hulking_hulk@email.com",
        "dong_dominator@email.com",
        "studly_stud@email.com",
        "mightymeat_123@email.com",
        "beefy_blaster@email.com",
        "huge_hammer@email.com",
        "muscle_magic@email.com",
        "gargantuan_grip@email.com",
        "hardhat_hero@email.com",
        "muscle_muffin@email.com",
        "thunder_thighs_007@email.com",
        "chunkylover69@email.com",
        "power_rod@email.com",
        "thick_licious@email.com",
        "joystick_juggler@email.com"
    };

    void Start()
    {
        // Check if TextMeshProUGUI component is assigned
        if (textMeshProUGUI == null)
        {
            // Falls back to a TextMeshProUGUI on this same GameObject when none was assigned.
            textMeshProUGUI = GetComponent<TextMeshProUGUI>();
        }

        // Set a random username
        string randomUsername = usernames[Random.Range(0, usernames.Length)];
        // The integer Random.Range excludes its upper bound, so with 47 entries the index is 0 to
        // 46 and never out of range.
        textMeshProUGUI.text = randomUsername;
    }
}
