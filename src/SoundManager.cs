/*
 * Plays a WAV file embedded in the assembly, looked up by a short name, without passing errors on
 * to callers.
 */
using System;
using System.IO;
using log4net;

namespace FTKiosk
{
    static class SoundManager
    {
        static ILog s_log = LogManager.GetLogger(typeof(SoundManager));

        static public void Play(string wavName)
        {
            // For example, Success becomes FTKiosk.Sounds.Success.wav; the screens use Success,
            // Failed and Already.
            string soundResource = string.Format("FTKiosk.Sounds.{0}.wav", wavName);
            try
            {
                using(Stream stream = typeof(SoundManager).Assembly.GetManifestResourceStream(soundResource))
                {
                    // A name with no matching resource yields a null stream and is skipped without
                    // logging.
                    if( stream != null )
                    {
                        System.Media.SoundPlayer p = new System.Media.SoundPlayer(stream);
                        // Loaded here, before the stream is closed: Mono's Play reads it later on
                        // another thread.
                        p.Load();
                        p.Play();
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure to load or play the sound lands here and is logged under this
                // message.
                s_log.Error("Unable to find resource " + soundResource, ex);
            }
        }
    }
}
