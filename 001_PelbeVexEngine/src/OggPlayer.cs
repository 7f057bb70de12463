using System;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.Misc;

namespace PelbeVex.Engine
{
    /// <summary>
    /// Wraps one BASS device and a single file stream; PlayFile initialises the device unless an
    /// earlier call already has, and Stop frees the whole device.
    /// </summary>
    internal class OggPlayer
    {
        /// <summary>
        /// handle of stream
        /// </summary>
        private int _stream;

        private string _fileName = string.Empty;

        private int _deviceLatencyMS = -1;
        private int _deviceLatencyBytes = -1;

        private Visuals _vis = new Visuals();

        // value for buffer of 30 ms
        private int _30mslength;

        private void Init(int handle)
        {
            // Device 1 is the first real output device, at 44100 Hz; the latency flag is what
            // makes BASS_GetInfo report a latency figure at all. A device left initialised by an
            // earlier play is used as it is.
            if (Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, handle, null) ||
                Bass.BASS_ErrorGetCode() == (int)BASSErrorCode.BASS_ERROR_ALREADY)
            {
                BASS_INFO info = new BASS_INFO();
                Bass.BASS_GetInfo(info);

                Console.WriteLine(info.ToString());

                // Stays -1 when init fails, which later gives a negative byte count in Play.
                _deviceLatencyMS = info.latency;
               
            }
            else
            {
                MessageBox.Show("Bass_Init error!");
            }
        }

        private void Closing()
        {
            Bass.BASS_Stop();
            Bass.BASS_Free();
        }

        private void Play()
        {       
            // Frees any stream left from an earlier call before a new handle replaces it; a zero
            // handle just fails inside BASS.
            Bass.BASS_StreamFree(_stream);

            if (_fileName != string.Empty)
            {
                _stream = Bass.BASS_StreamCreateFile(_fileName, 0, 0, BASSStream.BASS_SAMPLE_SOFTWARE | BASSStream.BASS_SAMPLE_FLOAT);
                if (_stream != 0)
                {
                    // Byte length of 30 ms of this stream, e.g. 44100 Hz stereo float: 0.03 *
                    // 44100 * 2 * 4 = 10584 bytes.
                    _30mslength = (int)Bass.BASS_ChannelSeconds2Bytes(_stream, 0.03f);

                    _deviceLatencyBytes = (int)Bass.BASS_ChannelSeconds2Bytes(_stream, _deviceLatencyMS / 1000f);

                }

                // A failed create and a failed play both fall through to the error log below.
                if (_stream != 0 && Bass.BASS_ChannelPlay(_stream, false))
                {
                    BASS_CHANNELINFO info = new BASS_CHANNELINFO();
                    Bass.BASS_ChannelGetInfo(_stream, info);
                }
                else
                {
                    int ercode = Bass.BASS_ErrorGetCode();
                    Console.WriteLine(Enum.GetName(typeof(BASSErrorCode), ercode));
                }
            }
        }

        public void PlayFile(int handle, string file)
        {
            _fileName = file;
            Init(handle);

            Play();          
        }

        public void Stop()
        {
            Closing();
        }
    }
}
