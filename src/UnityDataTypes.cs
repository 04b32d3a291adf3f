namespace ProtoBuf.UnityDataTypes
{
    /// <summary>
    /// A half-precision float kept as its raw 16 bits.
    /// </summary>
    public struct Float16
    {
        public ushort float16;
    }

    public class float2
    {
        public float x;
        public float y;
    }

    public class float3
    {
        public float x;
        public float y;
        public float z;
    }

    /// <summary>
    /// A protected counter stored as its three raw parts.
    /// </summary>
    public class HackerSafeInt
    {
        public int i1;
        public int i2;
        public int checksum;
    }
}
