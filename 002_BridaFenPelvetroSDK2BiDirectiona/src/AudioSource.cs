/*
 * Holds a fixed-size array of audio devices, filled in order by Add, and exposes it through
 * IAudioSource. A string indexer maps a "device(line)" label to the position of the matching mixer
 * line on the first device, and returns 999 when nothing matches.
 */
using System;
using BridaFen.PelvetroSDK2.API;

namespace BridaFen.PelvetroSDK2.BiDirectionalAudioPlugin
{
    public class AudioSource : IAudioSource
    {
        AudioDevice[] _AudioSources;
        /// <summary>
        /// Next free slot for Add; each call moves it forward by one.
        /// </summary>
        int ctr;
        public AudioSource(int initialLength)
        {
            _AudioSources = new AudioDevice[initialLength];
         }
      
        public void Add(AudioDevice audioDevice)
        {
            _AudioSources[ctr] = audioDevice;
            ctr = ctr + 1;
        }
        public int getLength()
        {
            // Reports the capacity given to the constructor, not how many devices Add has stored.
            return _AudioSources.Length;
        }

        public AudioDevice this[int index]
        {
            get
            {
                try
                {
                    return _AudioSources[index];
                }
                catch (Exception ex)
                {                    
                   throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
                }

            }
        }
        public uint this[string str]
        {
            get
            {
                try
                {
                    // Only the first device is searched. Each label is built as MixerDevice plus
                    // the line in parentheses, e.g. "Mic(Line In)", and the loop returns that
                    // line's index.
                    for (uint i = 0; i <= _AudioSources[0].MixerLines.Length - 1; i++)
                    {
                        if ((_AudioSources[0].MixerDevice + "(" + _AudioSources[0].MixerLines[i] + ")") == str)
                            return i;
                    }
 
                }
                catch (Exception ex)
                {
                    throw new Exception("Error in " + ex.TargetSite.ToString(), ex);
                }
         
                return 999;	
            }
        }
        
        AudioDevice[] IAudioSource.AudioSources
        {
            get { return _AudioSources; }
        }
    }
}
