/*
 * Declares the plain data classes for a saved player profile. A profile holds level packages,
 * levels with their bridge and replay savegames, several HackerSafeInt counters, and a
 * string-keyed map of those counters. The tests write SerializedProfileHeader ahead of
 * SerializedProfile. The two enums supply the link and scoring values that records elsewhere
 * store.
 */
using System.Collections.Generic;
using ProtoBuf.UnityDataTypes;

public enum BridgeLinkType
{
    NoMechanicalSignificance,
    GrapplingHookable,
    NonGrapplingHookable,
    DecalPaintable
}

public enum ScoringResult
{
    FAILED,
    PASSED,
    PASSED_WITH_SINGLE_SWING
}

public class SerializedBridgeSavegame
{
    public string id;
    public string name;
    public long lastWriteTimeTicks;
}

public class SerializedReplaySavegame
{
    public string id;
    public string name;
    public long lastWriteTimeTicks;
    public ScoringResult scoringResult;
    public int score;
    public float3 positionMin;
    public float3 positionMax;
}

public class SerializedLevel
{
    public string package;
    public string level;
    public int score;
    public int collectedUnlockItems;
    public bool isPassed;
    /// <summary>
    /// In the tests this same object is also the first entry of serializedBridgeSavegames, and
    /// loading is expected to keep both as one reference.
    /// </summary>
    public SerializedBridgeSavegame autosaveSerializedBridgeSavegame;
    public List<SerializedBridgeSavegame> serializedBridgeSavegames;
    public List<SerializedReplaySavegame> serializedReplaySavegames;
}

public class SerializedLevelPackage
{
    public string package;
    public bool isUnlocked;
}

public class SerializedStatistics
{
}

public class SerializedTutorialState
{
}

public class SerializedProfile
{
    public List<SerializedLevelPackage> serializedLevelPackages;
    public List<SerializedLevel> serializedLevels;
    public HackerSafeInt coins;
    public HackerSafeInt coinPackagesPurchased;
    public HackerSafeInt coinsPurchased;
    public HackerSafeInt isFullVersion;
    public SerializedStatistics statistics;
    public List<SerializedTutorialState> tutorialStates;
    public HackerSafeInt offerwallReceivedCount;
    public Dictionary<string, HackerSafeInt> totalOfferwallCoins;
}

public class SerializedProfileHeader
{
    public enum Version
    {
        /// <summary>
        /// Initial is the only defined version, and the tests expect any other number to be refused
        /// both on write and on read.
        /// </summary>
        Initial = 1
    }

    public Version version;
}
