// Stands in for the Unity engine, which is not on these machines: the Animator with its states and
// take recorder, and the legacy Animation. A state is current at once: there are no transitions.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class Avatar : Object { }

    public class AnimatorControllerParameter { }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(AnimationClip clip)
        {
            state = clip?.name;
            length = clip?.length ?? 0;
        }

        public float length { get; }
        public bool IsName(string name) => name == state;
    }

    public enum AnimatorRecorderMode { Offline, Playback, Record }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController; // its clips' names are the Base Layer states
        public float speed = 1;
        public Avatar avatar;
        public float feetPivotActive, playbackTime, recorderStartTime, recorderStopTime;
        public AnimatorRecorderMode recorderMode;
        AnimationClip current;
        float recordingFrom;

        /// <summary>
        /// Hashes with string.GetHashCode, which .NET randomizes per process, unlike Unity's
        /// StringToHash, which gives the same value on every run.
        /// </summary>
        public static int StringToHash(string name) => name.GetHashCode();
        public int GetLayerIndex(string layerName) => layerName == "Base Layer" ? 0 : -1;
        AnimationClip State(int hash) => runtimeAnimatorController?.animationClips.FirstOrDefault(c => StringToHash(c.name) == hash);
        public bool HasState(int layerIndex, int stateID) => layerIndex == 0 && State(stateID) != null;

        public void Play(string stateName) => Play(StringToHash(stateName), 0, 0);
        public void Play(int stateNameHash, int layer, float normalizedTime) => current = State(stateNameHash) ?? current;
        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(current);
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default; // no transition is under way

        /// <summary>
        /// frameCount is ignored and recording runs until StopRecording; Unity stops after that
        /// many frames when the count is not 0.
        /// </summary>
        public void StartRecording(int frameCount)
        {
            recorderMode = AnimatorRecorderMode.Record;
            recordingFrom = Time.time;
        }

        public void StopRecording()
        {
            recorderMode = AnimatorRecorderMode.Offline;
            recorderStartTime = 0;
            recorderStopTime = Time.time - recordingFrom;
        }

        public void StartPlayback() => recorderMode = AnimatorRecorderMode.Playback;
        public void StopPlayback() => recorderMode = AnimatorRecorderMode.Offline;
    }

    public class AnimationState
    {
        public AnimationClip clip;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };
        public AnimationState this[string name] => states.GetValueOrDefault(name ?? "");
        public bool IsPlaying(string name) => name == playing;

        public void CrossFade(string animation)
        {
            if (states.ContainsKey(animation)) playing = animation;
        }
    }
}
