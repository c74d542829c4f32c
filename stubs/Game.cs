/*
 * Stand-in for the game itself (the DRARAVAN.CastleMinerZ namespaces): the game object with its
 * world, player, sky and settings, and the network messages. It is not the game's code: it holds
 * only what the mod menu's tabs call, written from those calls. Messages, links and saves send,
 * open and write nothing: each prints one line naming itself and the values it was given.
 */
using System;
using System.Collections.Generic;
using DRARAVAN.CastleMinerZ.AI;
using DRARAVAN.CastleMinerZ.Inventory;
using DRARAVAN.CastleMinerZ.UI;
using DRARAVAN.Drawing;
using DRARAVAN.Net;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DRARAVAN.CastleMinerZ
{
    public enum GameDifficultyTypes { EASY, HARD, NOENEMIES, HARDCORE }

    public class CastleMinerZGame : DRARAVANGame
    {
        public static CastleMinerZGame Instance;
        public static string versionNum = "1.0";
        public static GlobalSettings GlobalSettings = new GlobalSettings();

        public SpriteFont _medFont = new SpriteFont(25);
        public ScalableFrame ButtonFrame = new ScalableFrame();
        public Dictionary<string, Sprite> _uiSprites = new Dictionary<string, Sprite>();
        public GameScreen GameScreen = new GameScreen();
        public LocalNetworkGamer MyNetworkGamer = new LocalNetworkGamer("Player");
        public Player LocalPlayer;
        public PlayerStats PlayerStats = new PlayerStats();
        public GameDifficultyTypes Difficulty;

        public CastleMinerZGame()
        {
            Instance = this;
            LocalPlayer = new Player(MyNetworkGamer);
            foreach (string name in new[] { "DropArrow", "Checked", "Unchecked" })
                _uiSprites[name] = new Sprite(new Texture2D(16, 16), new Rectangle(0, 0, 16, 16));
        }

        public void SavePlayerStats(PlayerStats stats)
        {
            Console.WriteLine("SavePlayerStats");
        }
    }

    public class Player
    {
        public NetworkGamer Gamer;
        public Vector3 LocalPosition;

        public Player(NetworkGamer gamer) { Gamer = gamer; }
    }

    public class PlayerStats
    {
    }

    public class GlobalSettings
    {
        public void Save()
        {
            Console.WriteLine("GlobalSettings.Save");
        }
    }

    public class Sky
    {
        /// <summary>Days since the world began: the whole part counts days, the fraction is the time of day.</summary>
        public float Day;

        public float TimeOfDay { get { return Day % 1; } }
    }
}

namespace DRARAVAN.CastleMinerZ.UI
{
    public class GameScreen
    {
        public Sky _sky = new Sky();

        public void linkOpened(string url, bool value)
        {
            Console.WriteLine("linkOpened " + url + " " + value);
        }
    }
}

namespace DRARAVAN.CastleMinerZ.AI
{
    public enum EnemyTypeEnum { ZOMBIE_0_0 = 0 }

    public enum DragonTypeEnum { FIRE, FOREST, LIZARD, ICE, SKELETON }

    public class DragonType
    {
        static readonly DragonType[] Types =
        {
            new DragonType(300), new DragonType(400), new DragonType(500), new DragonType(600), new DragonType(1000)
        };

        public float StartingHealth;

        DragonType(float startingHealth) { StartingHealth = startingHealth; }

        public static DragonType GetDragonType(DragonTypeEnum type) { return Types[(int)type]; }
    }
}

namespace DRARAVAN.CastleMinerZ.Inventory
{
    public enum ExplosiveTypes { C4 }
}

namespace DRARAVAN.CastleMinerZ.Terrain
{
    public static class WorldInfo
    {
        public static int worldSeed;
    }
}

namespace DRARAVAN.CastleMinerZ.Net
{
    static class Sent
    {
        public static void Print(string message, params object[] values)
        {
            Console.WriteLine(message + " " + string.Join(" ", values));
        }
    }

    public static class TimeOfDayMessage
    {
        public static void Send(LocalNetworkGamer from, float day) { Sent.Print("TimeOfDayMessage", from, day); }
    }

    public static class SpawnEnemyMessage
    {
        public static void Send(LocalNetworkGamer from, Vector3 position, EnemyTypeEnum type, float f, int i1, int i2,
            Vector3 position2, int i3, object data)
        {
            Sent.Print("SpawnEnemyMessage", from, position, type, f, i1, i2, position2, i3, data);
        }
    }

    public static class SpawnDragonMessage
    {
        public static void Send(LocalNetworkGamer from, int id, DragonTypeEnum type, bool b, float health)
        {
            Sent.Print("SpawnDragonMessage", from, id, type, b, health);
        }
    }

    public static class DetonateExplosiveMessage
    {
        public static void Send(LocalNetworkGamer from, IntVector3 position, bool b, ExplosiveTypes type)
        {
            Sent.Print("DetonateExplosiveMessage", from, position, b, type);
        }
    }
}

namespace DRARAVAN.CastleMinerZ.Fonts { class Marker { } }
namespace DRARAVAN.CastleMinerZ.Xbox { class Marker { } }
namespace DropMaster.Fonts { class Marker { } }
namespace Financial { class Marker { } }
