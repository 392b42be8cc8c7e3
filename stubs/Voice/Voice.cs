// Stand-in for the sound card: the recorder hands on a generated tone in place of the microphone,
// and the player plays nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Voice
{
    public delegate void BufferDoneEventHandler(IntPtr data, int size);

    public class WaveFormat
    {
        public int nSamplesPerSec;
        public int wBitsPerSample;
        public int nChannels;
        public int nAvgBytesPerSec;

        public WaveFormat(int rate, int bits, int channels)
        {
            nSamplesPerSec = rate;
            wBitsPerSample = bits;
            nChannels = channels;
            nAvgBytesPerSec = rate * bits / 8 * channels;
        }
    }

    /// <summary>
    /// A background thread hands doneProc one buffer of bufferSize bytes at the pace the format
    /// plays them, until Dispose.
    /// </summary>
    public class WaveInRecorder : IDisposable
    {
        WaveFormat format;
        int bufferSize;
        IntPtr[] buffers;
        BufferDoneEventHandler doneProc;
        Thread thread;
        volatile bool finished = false;

        /// <summary>
        /// A test sets this to stand for a machine whose sound input cannot be opened.
        /// </summary>
        public static bool Missing = false;

        public WaveInRecorder(int device, WaveFormat format, int bufferSize, int bufferCount, BufferDoneEventHandler doneProc)
        {
            if (Missing)
                throw new InvalidOperationException("No sound input device can be opened.");
            this.format = format;
            this.bufferSize = bufferSize;
            this.doneProc = doneProc;
            buffers = new IntPtr[bufferCount];
            for (int i = 0; i < bufferCount; i++)
                buffers[i] = Marshal.AllocHGlobal(bufferSize);
            thread = new Thread(new ThreadStart(Record));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Record()
        {
            byte[] samples = new byte[bufferSize];
            int bytesPerSample = format.wBitsPerSample / 8;
            long sample = 0;
            for (int next = 0; !finished; next = (next + 1) % buffers.Length)
            {
                // A 440 Hz tone, the same value on every channel.
                for (int i = 0; i + bytesPerSample * format.nChannels <= bufferSize; sample++)
                {
                    short value = (short)(Math.Sin(2 * Math.PI * 440 * sample / format.nSamplesPerSec) * 8000);
                    for (int c = 0; c < format.nChannels; c++, i += bytesPerSample)
                    {
                        samples[i] = (byte)value;
                        if (bytesPerSample > 1)
                            samples[i + 1] = (byte)(value >> 8);
                    }
                }
                Marshal.Copy(samples, 0, buffers[next], bufferSize);
                doneProc(buffers[next], bufferSize);
                Thread.Sleep(bufferSize * 1000 / format.nAvgBytesPerSec);
            }
        }

        public void Dispose()
        {
            if (finished)
                return;
            finished = true;
            thread.Join();
            foreach (IntPtr buffer in buffers)
                Marshal.FreeHGlobal(buffer);
        }
    }

    public class WaveOutPlayer : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A first-in, first-out queue of bytes.
    /// </summary>
    public class FifoStream
    {
        List<byte> bytes = new List<byte>();

        public long Length
        {
            get { lock (bytes) return bytes.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (bytes)
            {
                count = Math.Min(count, bytes.Count);
                bytes.CopyTo(0, buffer, offset, count);
                bytes.RemoveRange(0, count);
                return count;
            }
        }

        public void Flush()
        {
            lock (bytes)
                bytes.Clear();
        }
    }
}
