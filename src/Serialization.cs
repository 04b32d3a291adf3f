/*
 * Defines the replay model: a Replay is a list of GameObjectTrack records plus its recording
 * interval. Each track bundles per-component keyframe snapshots from
 * TordeRel.Replay.TordeRelReplay. The tests and example write a ReplayHeader set to Current ahead
 * of each replay.
 */
using System.Collections.Generic;

namespace TordeRel.Replay.TordeRelReplay.Serialization
{
    public enum InstanceType
    {
        Global,
        Replay
    }

    public class GameObjectTrack
    {
        /// <summary>
        /// Points at another track of the same replay rather than owning a copy. Round trips are
        /// expected to keep it as that same object.
        /// </summary>
        public GameObjectTrack rootTrack;
        public string prefabId;
        public float firstKey;
        public float lastKey;
        public InstanceType instanceType;
        public SerializedGameObject gameObject;
        public SerializedTransform transform;
        public SerializedBridgeLinkColor bridgeLinkColor;
        public SerializedRenderer renderer;
        public SerializedUiText uiText;
        public SerializedSkinnedMeshRenderer skinnedMeshRenderer;
        public SerializedParticleSystem particleSystem;
        public SerializedVehicleCollisionEffectsMaterialColor vehicleCollisionEffectsMaterialColor;
        public SerializedActivateCameraBlur activateCameraBlur;
        public SerializedAudioSource audioSource;
    }

    public class Replay
    {
        public List<GameObjectTrack> gameObjectTracks;
        public float recordingInterval;
    }

    public class ReplayHeader
    {
        public enum Version
        {
            Current = 1
        }

        public Version version;
    }
}
