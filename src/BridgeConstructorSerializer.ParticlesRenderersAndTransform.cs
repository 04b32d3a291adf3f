/*
 * Serializes replay data for particles, particle systems, quaternions, renderers, skinned mesh
 * renderers, transforms and UI text to and from protocol buffer messages. Each writer rejects
 * subclasses. It then writes every list element as its own length-delimited sub-message under a
 * fixed field number, and writes nothing for a null list. Each reader loops over field headers,
 * creating and registering its target with NoteObject on the first field. It appends repeated
 * elements to any list already present, skips unknown fields, and passes nested values to the
 * matching Read overload. Field numbers must match between each Write and Read pair for data to
 * round-trip.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;

using ProtoBuf;


using TordeRel;
using TordeRel.Replay;
using TordeRel.Replay.TordeRelReplay;
using ProtoBuf.UnityDataTypes;

#pragma warning disable 414, 3021

public sealed partial class BridgeConstructorSerializer : TypeModel
{

/// <summary>
/// Builds or fills a particle from the current message. Fields 1–7, 9 and 10 are nested messages,
/// each handed to the matching Read overload together with the field's current value, and field 8
/// is a plain varint seed. Any other field number is skipped, so data carrying extra fields still
/// loads.
/// </summary>
private static SerializedParticle Read(SerializedParticle a, ProtoReader b)
{
  int fieldNumber;
  // The loop ends when ReadFieldHeader yields 0, which here means the end of this sub-message's
  // bytes rather than of the whole stream, because callers bracket this read with StartSubItem and
  // EndSubItem.
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    SubItemToken token;
    if (fieldNumber == 1)
    {
      // The instance is created and registered with NoteObject before any value is stored, so the
      // object noted is the one returned; every branch repeats this because whichever field
      // arrives first decides when creation happens.
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      // StartSubItem reads the length prefix and limits the reader to it; EndSubItem must follow
      // the nested Read with the same token, or the reader's position and limit fall out of step
      // for the remaining fields.
      token = ProtoReader.StartSubItem(b);
      a.position = BridgeConstructorSerializer.Read(a.position, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 2)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.rotation = BridgeConstructorSerializer.Read(a.rotation, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 3)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.size = BridgeConstructorSerializer.Read(a.size, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 4)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.startLifetime = BridgeConstructorSerializer.Read(a.startLifetime, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 5)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.lifetime = BridgeConstructorSerializer.Read(a.lifetime, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 6)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.color = BridgeConstructorSerializer.Read(a.color, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 7)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.axisOfRotation = BridgeConstructorSerializer.Read(a.axisOfRotation, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 8)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      // The seed is not a sub-message, so it is read directly as an unsigned varint with no token.
      uint num = b.ReadUInt32();
      a.randomSeed = num;
    }
    else if (fieldNumber == 9)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.velocity = BridgeConstructorSerializer.Read(a.velocity, b);
      ProtoReader.EndSubItem(token, b);
    }
    else if (fieldNumber == 10)
    {
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      token = ProtoReader.StartSubItem(b);
      a.angularVelocity = BridgeConstructorSerializer.Read(a.angularVelocity, b);
      ProtoReader.EndSubItem(token, b);
    }
    else
    {
      // Unknown fields still create the instance before skipping, so a message holding only
      // unrecognised fields yields an empty particle rather than null.
      if (a == null)
      {
        SerializedParticle instance = new SerializedParticle();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      b.SkipField();
    }
  }
  // Reached when the message had no fields at all and no instance was passed in, so an empty
  // sub-message still becomes a new particle and callers never get null back.
  if (a == null)
  {
    SerializedParticle instance = new SerializedParticle();
    ProtoReader.NoteObject(instance, b);
    a = instance;
  }
  return a;
}

/// <summary>
/// Writes a particle system as repeated field 1, one length-delimited sub-message per keyframe in
/// list order. A null or empty list writes nothing, and reading that back leaves the target's list
/// as it already was.
/// </summary>
private static void Write(SerializedParticleSystem a, ProtoWriter b)
{
  // Only the exact type is accepted; a subclass instance throws here, since this writer knows only
  // these fields.
  if (a.GetType() != typeof(SerializedParticleSystem))
    TypeModel.ThrowUnexpectedSubtype(typeof(SerializedParticleSystem), a.GetType());
  List<ParticlesKeyframe> particlesKeyframes = a.particlesKeyframes;
  if (particlesKeyframes == null)
    return;
  
  foreach (ParticlesKeyframe particlesKeyframe in particlesKeyframes)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
    SubItemToken token = ProtoWriter.StartSubItem(null, b);
    BridgeConstructorSerializer.Write(particlesKeyframe, b);
    ProtoWriter.EndSubItem(token, b);
  }
}

/// <summary>
/// Reads a particle system, appending every field 1 element to the keyframe list.
/// </summary>
private static SerializedParticleSystem Read(SerializedParticleSystem a, ProtoReader b)
{
  int fieldNumber;
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    if (fieldNumber == 1)
    {
      if (a == null)
      {
        SerializedParticleSystem instance = new SerializedParticleSystem();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      // Keeps the original reference so that afterwards it can tell whether a new list had to be
      // made; an existing list is appended to in place and needs no reassignment.
      List<ParticlesKeyframe> particlesKeyframes1 = a.particlesKeyframes;
      List<ParticlesKeyframe> particlesKeyframes2 = particlesKeyframes1;
      if (particlesKeyframes1 == null)
        particlesKeyframes1 = new List<ParticlesKeyframe>();
      // FieldNumber is the header just read; TryReadFieldHeader consumes the next header only when
      // it carries this same number, so a consecutive run of elements is read in one pass and any
      // other field is left for the outer loop.
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        // Each element starts from a fresh keyframe, so values from earlier elements never carry
        // into later ones.
        ParticlesKeyframe particlesKeyframe = BridgeConstructorSerializer.Read(new ParticlesKeyframe(), b);
        ProtoReader.EndSubItem(token, b);
        particlesKeyframes1.Add(particlesKeyframe);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      // Example: with a null target list and three elements read, a new list of three is stored.
      // If the target already held two, that same list now holds five and is not reassigned. If
      // field 1 shows up again later, the outer loop reaches this branch again and appends to the
      // now existing list.
      List<ParticlesKeyframe> particlesKeyframes5 = particlesKeyframes2 == particlesKeyframes1 ? null : particlesKeyframes1;
      if (particlesKeyframes5 != null)
        a.particlesKeyframes = particlesKeyframes5;
    }
    else
    {
      if (a == null)
      {
        SerializedParticleSystem instance = new SerializedParticleSystem();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      b.SkipField();
    }
  }
  if (a == null)
  {
    SerializedParticleSystem instance = new SerializedParticleSystem();
    ProtoReader.NoteObject(instance, b);
    a = instance;
  }
  return a;
}

/// <summary>
/// Writes the four 16-bit components as fields 1–4, leaving out any that is zero. Example: x=0,
/// y=120, z=0, w=-5 writes only fields 2 and 4.
/// </summary>
private static void Write(SerializedQuaternion a, ProtoWriter b)
{
  short x = a.x;
  if (x != 0)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt16(x, b);
  }
  short y = a.y;
  if (y != 0)
  {
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt16(y, b);
  }
  short z = a.z;
  if (z != 0)
  {
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
    ProtoWriter.WriteInt16(z, b);
  }
  short w = a.w;
  if (w == 0)
    return;
  ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
  ProtoWriter.WriteInt16(w, b);
}

/// <summary>
/// Assigns each component into the passed-in value and returns it, with no null check or instance
/// creation. A missing field leaves that component as it came in, which is how a zeroed input gets
/// back the zeros the writer dropped.
/// </summary>
private static SerializedQuaternion Read(SerializedQuaternion a, ProtoReader b)
{
  int fieldNumber;
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    if (fieldNumber == 1)
    {
      short num = b.ReadInt16();
      a.x = num;
    }
    else if (fieldNumber == 2)
    {
      short num = b.ReadInt16();
      a.y = num;
    }
    else if (fieldNumber == 3)
    {
      short num = b.ReadInt16();
      a.z = num;
    }
    else if (fieldNumber == 4)
    {
      short num = b.ReadInt16();
      a.w = num;
    }
    else
      b.SkipField();
  }
  return a;
}

/// <summary>
/// Writes the enabled-state keyframes as repeated field 1, then the lightmap index as field 2 and
/// the scale-offset as field 3.
/// </summary>
private static void Write(SerializedRenderer a, ProtoWriter b)
{
  if (a.GetType() != typeof(SerializedRenderer))
    TypeModel.ThrowUnexpectedSubtype(typeof(SerializedRenderer), a.GetType());
  List<BooleanKeyframe> isEnabledKeyframes = a.isEnabledKeyframes;
  if (isEnabledKeyframes != null)
  {
    foreach (BooleanKeyframe booleanKeyframe in isEnabledKeyframes)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, b);
      SubItemToken token = ProtoWriter.StartSubItem(null, b);
      BridgeConstructorSerializer.Write(booleanKeyframe, b);
      ProtoWriter.EndSubItem(token, b);
    }
  }
  int lightmapIndex = a.lightmapIndex;
  // 65535 is treated as the default and left out. Example: a lightmapIndex of 65535 writes nothing
  // for field 2, while 0 or 3 is written; on read, a missing field 2 leaves whatever lightmapIndex
  // the target already holds.
  if (lightmapIndex != ushort.MaxValue)
  {
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(lightmapIndex, b);
  }
  SerializedVector4 lightmapScaleOffset = a.lightmapScaleOffset;
  // Unlike the other fields, the scale-offset is written every time with no default check, so
  // every renderer written here carries field 3.
  ProtoWriter.WriteFieldHeader(3, WireType.String, b);
  SubItemToken token1 = ProtoWriter.StartSubItem(null, b);
  BridgeConstructorSerializer.Write(lightmapScaleOffset, b);
  ProtoWriter.EndSubItem(token1, b);
}

/// <summary>
/// Reads a renderer. Repeated field 1 is appended to the existing list by the same rule as the
/// particle system keyframes, and field 3 passes the current scale-offset to its overload.
/// </summary>
private static SerializedRenderer Read(SerializedRenderer a, ProtoReader b)
{
  int fieldNumber;
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    if (fieldNumber == 1)
    {
      if (a == null)
      {
        SerializedRenderer instance = new SerializedRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      List<BooleanKeyframe> booleanKeyframes1 = a.isEnabledKeyframes;
      List<BooleanKeyframe> booleanKeyframes2 = booleanKeyframes1;
      if (booleanKeyframes1 == null)
        booleanKeyframes1 = new List<BooleanKeyframe>();
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        BooleanKeyframe booleanKeyframe = BridgeConstructorSerializer.Read(new BooleanKeyframe(), b);
        ProtoReader.EndSubItem(token, b);
        booleanKeyframes1.Add(booleanKeyframe);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      // The list is stored only when it was created here; an existing list already holds the new
      // elements.
      List<BooleanKeyframe> booleanKeyframes5 = booleanKeyframes2 == booleanKeyframes1 ? null : booleanKeyframes1;
      if (booleanKeyframes5 != null)
        a.isEnabledKeyframes = booleanKeyframes5;
    }
    else if (fieldNumber == 2)
    {
      if (a == null)
      {
        SerializedRenderer instance = new SerializedRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      int num = b.ReadInt32();
      a.lightmapIndex = num;
    }
    else if (fieldNumber == 3)
    {
      if (a == null)
      {
        SerializedRenderer instance = new SerializedRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      SubItemToken token = ProtoReader.StartSubItem(b);
      a.lightmapScaleOffset = BridgeConstructorSerializer.Read(a.lightmapScaleOffset, b);
      ProtoReader.EndSubItem(token, b);
    }
    else
    {
      if (a == null)
      {
        SerializedRenderer instance = new SerializedRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      b.SkipField();
    }
  }
  if (a == null)
  {
    SerializedRenderer instance = new SerializedRenderer();
    ProtoReader.NoteObject(instance, b);
    a = instance;
  }
  return a;
}

/// <summary>
/// Writes each blend shape as repeated field 1; a null list writes nothing.
/// </summary>
private static void Write(SerializedSkinnedMeshRenderer a, ProtoWriter b)
{
  if (a.GetType() != typeof(SerializedSkinnedMeshRenderer))
    TypeModel.ThrowUnexpectedSubtype(typeof(SerializedSkinnedMeshRenderer), a.GetType());
  List<SerializedBlendShape> blendShapes = a.blendShapes;
  if (blendShapes == null)
    return;
  
  foreach (SerializedBlendShape serializedBlendShape in blendShapes)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
    // Here the element itself is passed to StartSubItem instead of null, which lets the writer
    // check it for recursion while its nested content is written.
    SubItemToken token = ProtoWriter.StartSubItem(serializedBlendShape, b);
    BridgeConstructorSerializer.Write(serializedBlendShape, b);
    ProtoWriter.EndSubItem(token, b);
  }
}

private static SerializedSkinnedMeshRenderer Read(SerializedSkinnedMeshRenderer a, ProtoReader b)
{
  int fieldNumber;
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    if (fieldNumber == 1)
    {
      if (a == null)
      {
        SerializedSkinnedMeshRenderer instance = new SerializedSkinnedMeshRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      List<SerializedBlendShape> serializedBlendShapes1 = a.blendShapes;
      List<SerializedBlendShape> serializedBlendShapes2 = serializedBlendShapes1;
      if (serializedBlendShapes1 == null)
        serializedBlendShapes1 = new List<SerializedBlendShape>();
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        // Elements start from null instead of a new object, unlike the other lists in this file;
        // whatever the blend shape overload returns is added as is.
        SerializedBlendShape serializedBlendShape = BridgeConstructorSerializer.Read((SerializedBlendShape) null, b);
        ProtoReader.EndSubItem(token, b);
        serializedBlendShapes1.Add(serializedBlendShape);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      List<SerializedBlendShape> serializedBlendShapes5 = serializedBlendShapes2 == serializedBlendShapes1 ? null : serializedBlendShapes1;
      if (serializedBlendShapes5 != null)
        a.blendShapes = serializedBlendShapes5;
    }
    else
    {
      if (a == null)
      {
        SerializedSkinnedMeshRenderer instance = new SerializedSkinnedMeshRenderer();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      b.SkipField();
    }
  }
  if (a == null)
  {
    SerializedSkinnedMeshRenderer instance = new SerializedSkinnedMeshRenderer();
    ProtoReader.NoteObject(instance, b);
    a = instance;
  }
  return a;
}

/// <summary>
/// Writes position, rotation and scale keyframes as repeated fields 1, 2 and 3, in that order. Each
/// null list is skipped on its own, and the early return on a null scale list only skips the last
/// block.
/// </summary>
private static void Write(SerializedTransform a, ProtoWriter b)
{
  if (a.GetType() != typeof(SerializedTransform))
    TypeModel.ThrowUnexpectedSubtype(typeof(SerializedTransform), a.GetType());
  List<StuntsPositionKeyframe> positionKeyframes = a.positionKeyframes;
  if (positionKeyframes != null)
  {
    foreach (StuntsPositionKeyframe positionKeyframe in positionKeyframes)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, b);
      SubItemToken token = ProtoWriter.StartSubItem(null, b);
      BridgeConstructorSerializer.Write(positionKeyframe, b);
      ProtoWriter.EndSubItem(token, b);
    }
  }
  List<QuaternionKeyframe> rotationKeyframes = a.rotationKeyframes;
  if (rotationKeyframes != null)
  {
    foreach (QuaternionKeyframe quaternionKeyframe in rotationKeyframes)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      SubItemToken token = ProtoWriter.StartSubItem(null, b);
      BridgeConstructorSerializer.Write(quaternionKeyframe, b);
      ProtoWriter.EndSubItem(token, b);
    }
  }
  List<Vector3Keyframe> scaleKeyframes = a.scaleKeyframes;
  if (scaleKeyframes == null)
    return;

  foreach (Vector3Keyframe vector3Keyframe in scaleKeyframes)
  {
    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
    SubItemToken token = ProtoWriter.StartSubItem(null, b);
    BridgeConstructorSerializer.Write(vector3Keyframe, b);
    ProtoWriter.EndSubItem(token, b);
  }
}

/// <summary>
/// Reads the three keyframe lists of a transform. Each field number appends to its own list, and
/// the fields may arrive in any order or interleaved, since every new run of a number comes back
/// through the outer loop.
/// </summary>
private static SerializedTransform Read(SerializedTransform a, ProtoReader b)
{
  int fieldNumber;
  while ((fieldNumber = b.ReadFieldHeader()) > 0)
  {
    if (fieldNumber == 1)
    {
      if (a == null)
      {
        SerializedTransform instance = new SerializedTransform();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      List<StuntsPositionKeyframe> positionKeyframes1 = a.positionKeyframes;
      List<StuntsPositionKeyframe> positionKeyframes2 = positionKeyframes1;
      if (positionKeyframes1 == null)
        positionKeyframes1 = new List<StuntsPositionKeyframe>();
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        // A fresh keyframe per element keeps earlier element values out of later ones, as in the
        // other lists.
        StuntsPositionKeyframe positionKeyframe = BridgeConstructorSerializer.Read(new StuntsPositionKeyframe(), b);
        ProtoReader.EndSubItem(token, b);
        positionKeyframes1.Add(positionKeyframe);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      List<StuntsPositionKeyframe> positionKeyframes5 = positionKeyframes2 == positionKeyframes1 ? null : positionKeyframes1;
      if (positionKeyframes5 != null)
        a.positionKeyframes = positionKeyframes5;
    }
    else if (fieldNumber == 2)
    {
      if (a == null)
      {
        SerializedTransform instance = new SerializedTransform();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      List<QuaternionKeyframe> quaternionKeyframes1 = a.rotationKeyframes;
      List<QuaternionKeyframe> quaternionKeyframes2 = quaternionKeyframes1;
      if (quaternionKeyframes1 == null)
        quaternionKeyframes1 = new List<QuaternionKeyframe>();
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        QuaternionKeyframe quaternionKeyframe = BridgeConstructorSerializer.Read(new QuaternionKeyframe(), b);
        ProtoReader.EndSubItem(token, b);
        quaternionKeyframes1.Add(quaternionKeyframe);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      List<QuaternionKeyframe> quaternionKeyframes5 = quaternionKeyframes2 == quaternionKeyframes1 ? null : quaternionKeyframes1;
      if (quaternionKeyframes5 != null)
        a.rotationKeyframes = quaternionKeyframes5;
    }
    else if (fieldNumber == 3)
    {
      if (a == null)
      {
        SerializedTransform instance = new SerializedTransform();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      List<Vector3Keyframe> vector3Keyframes1 = a.scaleKeyframes;
      List<Vector3Keyframe> vector3Keyframes2 = vector3Keyframes1;
      if (vector3Keyframes1 == null)
        vector3Keyframes1 = new List<Vector3Keyframe>();
      int fieldNumber1 = b.FieldNumber;
      do
      {
        SubItemToken token = ProtoReader.StartSubItem(b);
        Vector3Keyframe vector3Keyframe = BridgeConstructorSerializer.Read(new Vector3Keyframe(), b);
        ProtoReader.EndSubItem(token, b);
        vector3Keyframes1.Add(vector3Keyframe);
      }
      while (b.TryReadFieldHeader(fieldNumber1));
      List<Vector3Keyframe> vector3Keyframes5 = vector3Keyframes2 == vector3Keyframes1 ? null : vector3Keyframes1;
      if (vector3Keyframes5 != null)
        a.scaleKeyframes = vector3Keyframes5;
    }
    else
    {
      if (a == null)
      {
        SerializedTransform instance = new SerializedTransform();
        ProtoReader.NoteObject(instance, b);
        a = instance;
      }
      b.SkipField();
    }
  }
  // A transform message with no fields still yields a new, registered instance when none was
  // passed in.
  if (a == null)
  {
    SerializedTransform instance = new SerializedTransform();
    ProtoReader.NoteObject(instance, b);
    a = instance;
  }
  return a;
}

/// <summary>
/// Writes the text keyframes as repeated field 1, one sub-message per keyframe. A null list writes
/// an empty body, and a subclass instance throws as in the other writers.
/// </summary>
private static void Write(SerializedUiText a, ProtoWriter b)
{
  if (a.GetType() != typeof(SerializedUiText))
    TypeModel.ThrowUnexpectedSubtype(typeof(SerializedUiText), a.GetType());
  List<StringKeyframe> textKeyframes = a.textKeyframes;
  if (textKeyframes == null)
    return;
  
  foreach (StringKeyframe stringKeyframe in textKeyframes)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
    SubItemToken token = ProtoWriter.StartSubItem(null, b);
    BridgeConstructorSerializer.Write(stringKeyframe, b);
    ProtoWriter.EndSubItem(token, b);
  }
}
}
