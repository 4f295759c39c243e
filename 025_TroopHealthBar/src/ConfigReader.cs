/*
 * Loads health bar settings from an XML file under the game's base path, and writes a default file
 * first if none exists. A single instance is created lazily and runs the read in its constructor,
 * so the first access to Instance reads the file. Later reloads call ReadConfig again on that same
 * instance. The nested settings class is what XmlSerializer reads and writes, and its colour
 * properties show packed uint fields as hex strings.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TaleWorlds.Core;
using TaleWorlds.InputSystem;
using TaleWorlds.Library;

namespace TroopHealthBar;

public class ConfigReader
{
    /// <summary>
    /// Property initialisers supply the defaults, so any element missing from the file keeps its
    /// default value when the serializer fills in the elements it finds.
    /// </summary>
    [Serializable]
    public class HealthBarConfig
    {
        [XmlElement] public bool AllyHealthBars { get; set; } = true;
        [XmlElement] public bool EnemyHealthBars { get; set; } = true;
        [XmlElement] public bool HeroHealthBars { get; set; } = true;
        [XmlElement] public bool HealthOnHit { get; set; } = true;
        [XmlElement] public bool HealthOnHitOnlyForMainAgent { get; set; } = true;
        [XmlElement] public bool AllyBarMatchesWithBanner { get; set; } = false;
        [XmlElement] public bool EnemyBarMatchesWithBanner { get; set; } = true;

        [XmlElement]
        public string AllyHealthBarFillColour
        {
            get => _allyHealthBarFillColour.ToHexadecimalString();
            // Parses base-16 text, so a value with non-hex characters or one too large for a uint
            // makes Convert throw and the deserialization fails.
            set => _allyHealthBarFillColour = Convert.ToUInt32(value, 16);
        }

        /// <summary>
        /// This uint is the value other code reads directly. XmlIgnore keeps it out of the file, so
        /// only the hex string property above is written.
        /// </summary>
        [XmlIgnore] public uint _allyHealthBarFillColour = 4280427263u;

        [XmlElement]
        public string AllyHealthBarEmptyColour
        {
            get => _allyHealthBarEmptyColour.ToHexadecimalString();
            set => _allyHealthBarEmptyColour = Convert.ToUInt32(value, 16);
        }

        [XmlIgnore] public uint _allyHealthBarEmptyColour = 4289374975u;

        [XmlElement]
        public string EnemyHealthBarFillColour
        {
            get => _enemyHealthBarFillColour.ToHexadecimalString();
            set => _enemyHealthBarFillColour = Convert.ToUInt32(value, 16);
        }

        [XmlIgnore] public uint _enemyHealthBarFillColour = 4294910498u;

        [XmlElement]
        public string EnemyHealthBarEmptyColour
        {
            get => _enemyHealthBarEmptyColour.ToHexadecimalString();
            set => _enemyHealthBarEmptyColour = Convert.ToUInt32(value, 16);
        }

        [XmlIgnore] public uint _enemyHealthBarEmptyColour = 4294945450u;

        [XmlElement] public int DistanceCutOff { get; set; } = 100;
        /// <summary>
        /// InputKey is serialized by enum member name, so the file must contain a valid member
        /// name.
        /// </summary>
        [XmlElement] public InputKey ToggleKey { get; set; } = InputKey.H;
    }

    private HealthBarConfig _config;


    public HealthBarConfig Config
    {
        get => _config;
        set
        {
            if (_config == value) return;
            _config = value;
        }
    }

    private const string _configPath = "/Modules/TroopHealthBar/Config.xml";

    private static string GetFilePath()
    {
        // The parts are joined by plain concatenation, so the constant needs its leading slash to
        // separate it from the base directory.
        return BasePath.Name + _configPath;
    }

    private static ConfigReader _instance;

    public ConfigReader()
    {
        ReadConfig();
    }

    public static ConfigReader Instance
    {
        get
        {
            // There is no lock here, so this assumes single-threaded access.
            if (_instance == null)
            {
                _instance = new ConfigReader();
            }

            return _instance;
        }
    }

    public void ReadConfig()
    {
        var serializer = new XmlSerializer(typeof(HealthBarConfig));
        if (File.Exists(GetFilePath()))
        {
            // FileMode.Open throws if the file is removed between the Exists check and this open.
            using (Stream reader = new FileStream(GetFilePath(), FileMode.Open))
            {
                Config = (HealthBarConfig)serializer.Deserialize(reader);
            }
        }
        else
        {
            // With no file present, a default file is written and then read back, so Config ends
            // up as a deserialized copy of that default file.
            WriteConfig();
            ReadConfig();
        }
    }

    public void WriteConfig()
    {
        var serializer = new XmlSerializer(typeof(HealthBarConfig));
        TextWriter writer = new StreamWriter(GetFilePath());
        // This serializes a new default instance rather than the current Config, so calling it
        // replaces any edits in the file with defaults.
        serializer.Serialize(writer, new HealthBarConfig());
        // Appends an XML comment after the root element; comments are allowed after the document
        // element, so reading the file still works.
        writer.WriteLine("\n<!--\n" +
                         "(Ally/Enemy/Hero)HealthBars                -show ally/enemy/hero health bars (Hero health bars show regardless of the other options if enabled)\n" +
                         "HealthOnHit                                -show an agents health bar when they are hit\n" +
                         "HealthOnHitOnlyForMainAgent                -show an agents health bar when hit by the main agent exclusively (overrides HealthOnHit if true)\n" +
                         "(Ally/Enemy)BarMatchesWithBanner           -matches ally/enemy health bar colour with their leaders banner\n" +
                         "(Ally/Enemy)HealthBar(Fill/Empty)Colour    -use this website to determine the colours you want: https://colortohex.com/colordetails.php?color=2222FF \n" +
                         "DistanceCutOff                             -render distance of health bars\n" +
                         "ToggleKey                                  -key for toggling the health bars in battle and reloading the config while in the pause menu\n" +
                         "-->");
        // Close flushes buffered text to disk, which lets the immediate re-read in ReadConfig see
        // the complete file.
        writer.Close();
    }
}
