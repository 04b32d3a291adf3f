/*
 * Declares the per-component snapshot records a replay track stores. Each component class holds
 * lists of keyframes, and each keyframe struct pairs a Float16 time with a value. Values are
 * packed compactly: quaternions as shorts, vectors as Float16 triples, and colors as either floats
 * or bytes. The types carry data only, and the serializer writes and reads them field by field.
 */
using System.Collections.Generic;
using ProtoBuf.UnityDataTypes;

namespace TordeRel.Replay.TordeRelReplay
{
    public struct SerializedColor
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public struct SerializedColor32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;
    }

    /// <summary>
    /// Components are 16-bit integers rather than floats. The tests round-trip values up to 32767,
    /// the largest short, unchanged.
    /// </summary>
    public struct SerializedQuaternion
    {
        public short x;
        public short y;
        public short z;
        public short w;
    }

    public struct SerializedVector3
    {
        public Float16 x;
        public Float16 y;
        public Float16 z;
    }

    /// <summary>
    /// SerializedRenderer uses this four-component form for its lightmapScaleOffset.
    /// </summary>
    public struct SerializedVector4
    {
        public Float16 x;
        public Float16 y;
        public Float16 z;
        public Float16 w;
    }

    public struct BooleanKeyframe
    {
        public Float16 time;
        public bool value;
    }

    public struct FloatKeyframe
    {
        public Float16 time;
        public float value;
    }

    public struct ColorKeyframe
    {
        public Float16 time;
        public SerializedColor value;
    }

    public struct QuaternionKeyframe
    {
        public Float16 time;
        public SerializedQuaternion value;
    }

    /// <summary>
    /// Each keyframe carries a whole list of particles for that moment, unlike the single-value
    /// keyframes above.
    /// </summary>
    public struct ParticlesKeyframe
    {
        public Float16 time;
        public List<SerializedParticle> value;
    }

    public struct StringKeyframe
    {
        public Float16 time;
        public string value;
    }

    public struct Vector3Keyframe
    {
        public Float16 time;
        public SerializedVector3 value;
    }

    /// <summary>
    /// Unlike Vector3Keyframe, x is a full float while y and z stay Float16, so x keeps more
    /// precision than the other two axes.
    /// </summary>
    public struct StuntsPositionKeyframe
    {
        public Float16 time;
        public float x;
        public Float16 y;
        public Float16 z;
    }

    public class SerializedActivateCameraBlur
    {
        public List<BooleanKeyframe> isBlurredKeyframes;
    }

    public class SerializedAudioSource
    {
        public string audioItem;
        public List<FloatKeyframe> pitchKeyframes;
        public List<FloatKeyframe> volumeKeyframes;
        public bool isLooping;
    }

    public class SerializedBlendShape
    {
        public List<FloatKeyframe> weightKeyframes;
    }

    public class SerializedBridgeLinkColor
    {
        public bool isBatchable;
        public bool isTrack;
        /// <summary>
        /// The tests expect every named member to come back unchanged, and a stored number one past
        /// the last member to be refused on read.
        /// </summary>
        public BridgeLinkType bridgeLinkType;
        public List<ColorKeyframe> colorKeyframes;
    }

    public class SerializedGameObject
    {
        public List<BooleanKeyframe> isActiveKeyframes;
        public string name;
    }

    public class SerializedParticle
    {
        public SerializedVector3 position;
        public Float16 rotation;
        public Float16 size;
        public Float16 startLifetime;
        public Float16 lifetime;
        public SerializedColor32 color;
        public SerializedVector3 axisOfRotation;
        public uint randomSeed;
        public SerializedVector3 velocity;
        public Float16 angularVelocity;
    }

    public class SerializedParticleSystem
    {
        public List<ParticlesKeyframe> particlesKeyframes;
    }

    public class SerializedRenderer
    {
        public List<BooleanKeyframe> isEnabledKeyframes;
        // The writer omits 65535, so a fresh instance starts there for that value to come back.
        public int lightmapIndex = ushort.MaxValue;
        public SerializedVector4 lightmapScaleOffset;
    }

    public class SerializedSkinnedMeshRenderer
    {
        public List<SerializedBlendShape> blendShapes;
    }

    public class SerializedTransform
    {
        /// <summary>
        /// Position uses the mixed-precision StuntsPositionKeyframe, while rotation and scale use
        /// the generic keyframe types.
        /// </summary>
        public List<StuntsPositionKeyframe> positionKeyframes;
        public List<QuaternionKeyframe> rotationKeyframes;
        public List<Vector3Keyframe> scaleKeyframes;
    }

    public class SerializedUiText
    {
        public List<StringKeyframe> textKeyframes;
    }

    public class SerializedVehicleCollisionEffectsMaterialColor
    {
        public List<ColorKeyframe> colorKeyframes;
    }
}
