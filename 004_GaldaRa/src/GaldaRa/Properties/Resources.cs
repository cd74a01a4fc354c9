using System.Drawing;
using System.IO;

namespace GaldaRa.Properties
{
    /// <summary>
    /// The art of the project is not in the tree: blank images and silent sounds stand in for it.
    /// </summary>
    internal static class Resources
    {
        internal static Image cutMenuItem { get { return new Bitmap(16, 16); } }
        internal static Image copyMenuItem { get { return new Bitmap(16, 16); } }
        internal static Image pasteMenuItem { get { return new Bitmap(16, 16); } }
        internal static Image ZoomIn_16x16 { get { return new Bitmap(16, 16); } }
        internal static Image ZoomOut_16x16 { get { return new Bitmap(16, 16); } }
        internal static Image attachment { get { return new Bitmap(16, 16); } }
        internal static Stream new_chat_message { get { return fSilentWave(); } }
        internal static Stream new_chat_conversation { get { return fSilentWave(); } }

        // A wave file (8 kHz, 8 bit, mono) without samples.
        static Stream fSilentWave()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write("RIFF".ToCharArray()); w.Write(36); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
            w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write("data".ToCharArray()); w.Write(0);
            ms.Position = 0;
            return ms;
        }
    }
}
