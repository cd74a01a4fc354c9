// Stand-in for the f_in_box engine (f_in_box.dll / f_in_box64.dll) together with the Adobe Flash
// player (OCX) it loads: a plain player that reads a movie's SWF header (frame size, rate and
// count), keeps the frame position while playing, and paints a blank placeholder for every frame.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;

namespace f_in_box
{
    public class FlashPlayer
    {
        private readonly Stopwatch m_clock = new Stopwatch();
        private int m_startFrame;

        public int TotalFrames { get; private set; }
        public float FrameRate { get; private set; }
        /// <summary>Frame size in pixels, from the movie's RECT in twips.</summary>
        public Size FrameSize { get; private set; }

        /// <summary>Reads the header of an SWF movie, plain (FWS) or zlib-compressed (CWS), and stops at frame 0.</summary>
        public void LoadMovie(Stream movie)
        {
            byte[] head = new byte[8];
            if (movie.Read(head, 0, 8) != 8 || head[1] != 'W' || head[2] != 'S' || (head[0] != 'F' && head[0] != 'C'))
                throw new InvalidDataException("Not a Flash movie");
            Stream body = movie;
            if (head[0] == 'C')
            {
                movie.ReadByte();
                movie.ReadByte();
                body = new DeflateStream(movie, CompressionMode.Decompress, true);
            }
            BinaryReader reader = new BinaryReader(body);
            int first = reader.ReadByte();
            int nbits = first >> 3;
            byte[] rect = new byte[(5 + 4 * nbits + 7) / 8];
            rect[0] = (byte)first;
            reader.Read(rect, 1, rect.Length - 1);
            int[] fields = new int[4];
            for (int f = 0; f < 4; f++)
                for (int b = 0; b < nbits; b++)
                {
                    int bit = 5 + f * nbits + b;
                    fields[f] = fields[f] << 1 | (rect[bit / 8] >> (7 - bit % 8) & 1);
                }
            FrameSize = new Size((fields[1] - fields[0]) / 20, (fields[3] - fields[2]) / 20);
            FrameRate = reader.ReadUInt16() / 256f;
            TotalFrames = reader.ReadUInt16();
            Stop();
            m_startFrame = 0;
        }

        public bool Playing { get { return m_clock.IsRunning && FrameNum < TotalFrames - 1; } }

        /// <summary>The current frame; while playing it advances at the frame rate and stops at the last frame.</summary>
        public int FrameNum
        {
            get
            {
                if (TotalFrames == 0) return 0;
                int frame = m_startFrame + (int)(m_clock.Elapsed.TotalSeconds * FrameRate);
                return Math.Min(frame, TotalFrames - 1);
            }
            set
            {
                m_startFrame = Math.Max(0, Math.Min(value, TotalFrames - 1));
                if (m_clock.IsRunning) m_clock.Restart(); else m_clock.Reset();
            }
        }

        public void Play()
        {
            if (TotalFrames > 0 && !m_clock.IsRunning) m_clock.Start();
        }

        public void Stop()
        {
            m_startFrame = FrameNum;
            m_clock.Reset();
        }

        public void Rewind()
        {
            FrameNum = 0;
        }

        /// <summary>Paints the placeholder of the current frame.</summary>
        public void Paint(Graphics g, Rectangle bounds)
        {
            g.FillRectangle(Brushes.White, bounds);
            g.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
    }
}
