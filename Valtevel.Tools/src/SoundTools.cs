using System;
using System.IO;
using System.ComponentModel;
using System.Media;

namespace Valtevel.Tools
{
    public class SoundTools
    {
        /// <summary>
        /// One player is shared by every PlaySound call, so SoundLocation is reassigned on each
        /// call and calls should not overlap.
        /// </summary>
        private static readonly SoundPlayer Player = new SoundPlayer();

        /// <summary>
        /// Play a sound (wave audio file) at the given path.
        /// </summary>
        /// <param name="path">Path to the (wav?) sound file to play.</param>
        public static void PlaySound(string path)
        {
            // Test to make sure that the given path leads to an actual file; if not, throw an exception
            if (!File.Exists(path))
            {
                // A missing file is reported before playback so the message can name the path; the
                // player's own error would not.
                throw new Exception("Could not play sound!: File '" + path + "' not found!");
            }

            try
            {
                // Attempt to play the sound... IN SYNC
                Player.SoundLocation = path;
                // Blocks the calling thread until the whole sound has played.
                Player.PlaySync();
            } catch (Exception ex)
            {
                // De danits... It went horribly wrong!
                throw new Exception("Could not play sound!", ex);
            }
        }

        /// <summary>
        /// Plays the given sound (wave audio file) in a non-blocking way at the given path (asyncronously playing the sound).
        /// </summary>
        /// <param name="path">Path to the (wav?) sound file to play.</param>
        public static void PlaySoundAsyn(string path)
        {
            // Test to make sure that the given path leads to an actual file; if not, throw an exception
            if (!File.Exists(path))
            {
                throw new Exception("Could not play sound!: File '" + path + "' not found!");
            }

            try
            {
                // Create new sound player with the file path to play
                var player = new SoundPlayer(path);

                // This makes it work async... some sort of event lookup.
                player.LoadCompleted +=
                    new AsyncCompletedEventHandler(
                        (sender, e) => { player.Play(); player.Dispose(); });

                // Do the thing
                player.LoadAsync();
            } catch (Exception ex)
            {
                // Only errors raised while starting the load land here; failures during loading or
                // playback happen later and are not caught by this block.
                throw new Exception("Could not play sound!", ex);
            }
        }

    }
}
