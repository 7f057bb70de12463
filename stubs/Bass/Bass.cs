// Stand-in for the Un4seen.Bass sound library and its output device (not available here): it
// keeps the device and stream state that Bass would and reads each Ogg Vorbis file's header with
// NVorbis; nothing is heard.
using System;
using System.Collections.Generic;
using System.IO;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_LATENCY = 256
    }

    [Flags]
    public enum BASSStream
    {
        BASS_SAMPLE_FLOAT = 256,
        BASS_SAMPLE_SOFTWARE = 16
    }

    public enum BASSErrorCode
    {
        BASS_OK = 0,
        BASS_ERROR_FILEOPEN = 2,
        BASS_ERROR_HANDLE = 5,
        BASS_ERROR_INIT = 8,
        BASS_ERROR_ALREADY = 14,
        BASS_ERROR_DEVICE = 23,
        BASS_ERROR_FILEFORM = 41
    }

    public class BASS_INFO
    {
        public int latency;
        public int freq;

        public override string ToString()
        {
            return String.Format("Stand-in sound device, {0} Hz, latency {1} ms", freq, latency);
        }
    }

    public class BASS_CHANNELINFO
    {
        public int freq;
        public int chans;
        public BASSStream flags;
        public string filename;
    }

    public class Bass
    {
        private class Stream
        {
            internal BASS_CHANNELINFO info = new BASS_CHANNELINFO();
            internal bool playing;
        }

        private const int DeviceLatency = 10;
        private static bool initialised;
        private static int frequency;
        private static int lastError;
        private static int nextHandle = 1;
        private static Dictionary<int, Stream> streams = new Dictionary<int, Stream>();

        private static bool Fail(BASSErrorCode code)
        {
            lastError = (int)code;
            return false;
        }

        private static bool Succeed()
        {
            lastError = (int)BASSErrorCode.BASS_OK;
            return true;
        }

        public static int BASS_ErrorGetCode()
        {
            return lastError;
        }

        /// <summary>
        /// Bass would report BASS_ERROR_DEVICE for a device number that does not exist; this stub
        /// accepts any number from -1 up and ignores win and clsid.
        /// </summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, int win, object clsid)
        {
            if (device < -1)
            {
                return Fail(BASSErrorCode.BASS_ERROR_DEVICE);
            }
            if (initialised)
            {
                return Fail(BASSErrorCode.BASS_ERROR_ALREADY);
            }
            initialised = true;
            frequency = freq;
            return Succeed();
        }

        public static bool BASS_GetInfo(BASS_INFO info)
        {
            if (!initialised)
            {
                return Fail(BASSErrorCode.BASS_ERROR_INIT);
            }
            info.latency = DeviceLatency;
            info.freq = frequency;
            return Succeed();
        }

        /// <summary>
        /// Opens an Ogg Vorbis file: a missing one fails with BASS_ERROR_FILEOPEN, one of another
        /// kind with BASS_ERROR_FILEFORM.
        /// </summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSStream flags)
        {
            if (!initialised)
            {
                Fail(BASSErrorCode.BASS_ERROR_INIT);
                return 0;
            }
            // This stub ignores offset and length, where Bass opens only that span of the file. It
            // accepts only what NVorbis can read, while Bass also plays formats such as MP3 and
            // WAV.
            if (!File.Exists(file))
            {
                Fail(BASSErrorCode.BASS_ERROR_FILEOPEN);
                return 0;
            }
            Stream stream = new Stream();
            try
            {
                using (NVorbis.VorbisReader reader = new NVorbis.VorbisReader(file))
                {
                    stream.info.freq = reader.SampleRate;
                    stream.info.chans = reader.Channels;
                }
            }
            catch (Exception)
            {
                Fail(BASSErrorCode.BASS_ERROR_FILEFORM);
                return 0;
            }
            stream.info.flags = flags;
            stream.info.filename = file;
            int handle = nextHandle++;
            streams.Add(handle, stream);
            Succeed();
            return handle;
        }

        /// <summary>
        /// Seconds x rate x channels x sample size (4 bytes for float samples, else 2).
        /// </summary>
        public static long BASS_ChannelSeconds2Bytes(int handle, float pos)
        {
            Stream stream;
            if (!streams.TryGetValue(handle, out stream))
            {
                Fail(BASSErrorCode.BASS_ERROR_HANDLE);
                return -1;
            }
            int sampleSize = (stream.info.flags & BASSStream.BASS_SAMPLE_FLOAT) != 0 ? 4 : 2;
            Succeed();
            return (long)(pos * stream.info.freq) * stream.info.chans * sampleSize;
        }

        /// <summary>
        /// Here restart is ignored and the stream is only marked as playing; with restart set, Bass
        /// plays from the start.
        /// </summary>
        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Stream stream;
            if (!streams.TryGetValue(handle, out stream))
            {
                return Fail(BASSErrorCode.BASS_ERROR_HANDLE);
            }
            stream.playing = true;
            return Succeed();
        }

        public static bool BASS_ChannelGetInfo(int handle, BASS_CHANNELINFO info)
        {
            Stream stream;
            if (!streams.TryGetValue(handle, out stream))
            {
                return Fail(BASSErrorCode.BASS_ERROR_HANDLE);
            }
            info.freq = stream.info.freq;
            info.chans = stream.info.chans;
            info.flags = stream.info.flags;
            info.filename = stream.info.filename;
            return Succeed();
        }

        public static bool BASS_StreamFree(int handle)
        {
            if (!streams.Remove(handle))
            {
                return Fail(BASSErrorCode.BASS_ERROR_HANDLE);
            }
            return Succeed();
        }

        public static bool BASS_Stop()
        {
            if (!initialised)
            {
                return Fail(BASSErrorCode.BASS_ERROR_INIT);
            }
            foreach (Stream stream in streams.Values)
            {
                stream.playing = false;
            }
            return Succeed();
        }

        /// <summary>
        /// Frees the device and every stream on it.
        /// </summary>
        public static bool BASS_Free()
        {
            if (!initialised)
            {
                return Fail(BASSErrorCode.BASS_ERROR_INIT);
            }
            initialised = false;
            streams.Clear();
            return Succeed();
        }
    }
}

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
    }
}

namespace Un4seen.Bass.AddOn.Fx
{
}

namespace Un4seen.Bass.AddOn.Mix
{
}
