/*
 * Plays a choir WAV through DirectSound while the player character's health is below a threshold
 * from the script's settings file, checking every five seconds. The constructor loads that
 * threshold and the audio objects, and the tick handler starts or stops playback by comparing
 * current health with it.
 */
using System;

using System.Windows.Forms;

//Script API
using GTA;
using GTA.Native;

using System.IO;
using NAudio;
using NAudio.Wave;

namespace ChoirMusic
{
    public partial class Choir : Script
    {
        WaveFileReader reader;
        WaveChannel32 wc;
        DirectSoundOut player;
        int healthAmount;
        public Choir() 
        {
            // Create settings.ini if none exists..
            if (!File.Exists(Settings.Filename))
            {
                Settings.SetValue("HealthAmount", "Choir Music Mod", "50");
                Settings.Save();
            }
            // int.Parse throws if the stored value is not an integer; with the default, health
            // under 50 starts the music.
            healthAmount = int.Parse(Settings.GetValueString("HealthAmount", "Choir Music Mod", "50"));
            reader = new WaveFileReader(@".\Scripts\CR\CR.wav");
            wc = new WaveChannel32(new WaveFileReader(@".\Scripts\CR\CR.wav"));
            player = new DirectSoundOut();
            Interval = 5000;
            this.Tick += new EventHandler(tickEvent);
        }

        public void tickEvent(Object sender, EventArgs e)
        {
            // Health at the setting matches neither branch, so playback is left as it is.
            if (Player.Character.Health < healthAmount)
            {
                player.Init(wc); 
                player.Play();   
            }
            if (Player.Character.Health > healthAmount)
            {
                player.Stop(); 
                // Rewinding means the next low-health spell plays the track from its start.
                wc.Position = 0;
                player.Dispose();
            }
        }
    }
}
