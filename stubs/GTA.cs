// Stand-in for the game's script host, with its start.
using System;
using System.IO;
using IniParser;
using IniParser.Model;

namespace GTA
{
    /// <summary>
    /// Drives ChoirMusic.Choir: each console line sets the player's health, then it sleeps Interval
    /// milliseconds and raises Tick until input ends; settings are kept in settings.ini.
    /// </summary>
    public class Script
    {
        public Player Player = new Player();
        public SettingsFile Settings = new SettingsFile();
        public int Interval;
        public event EventHandler Tick;

        static void Main()
        {
            Script script = new ChoirMusic.Choir();
            for (string line; (line = Console.ReadLine()) != null;)
            {
                script.Player.Character.Health = int.Parse(line);
                System.Threading.Thread.Sleep(script.Interval);
                script.Tick(script, EventArgs.Empty);
            }
        }
    }

    public class Player { public Ped Character = new Ped(); }
    public class Ped { public int Health = 100; }

    public class SettingsFile
    {
        public string Filename = "settings.ini";
        IniData data;

        public SettingsFile()
        {
            data = File.Exists(Filename) ? new FileIniDataParser().ReadFile(Filename) : new IniData();
        }

        public void SetValue(string name, string category, string value)
        {
            data[category][name] = value;
        }

        public string GetValueString(string name, string category, string defaultValue)
        {
            return data[category][name] ?? defaultValue;
        }

        public void Save()
        {
            new FileIniDataParser().WriteFile(Filename, data);
        }
    }
}

namespace GTA.Native
{
}
