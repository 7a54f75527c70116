// Stand-in for the Easy Transitions asset: nothing is drawn here, so a transition only logs the scene it loads.
using UnityEngine;

namespace EasyTransition
{
    public class TransitionSettings
    {
    }

    public class TransitionManager
    {
        private static readonly TransitionManager instance = new TransitionManager();

        public static TransitionManager Instance() => instance;

        public void Transition(string sceneName, TransitionSettings transition, float startDelay) => Debug.Log("Loading scene " + sceneName);
    }
}
