// Stand-in for TextMesh Pro: a text component with only the member that the scripts call.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
    }
}
