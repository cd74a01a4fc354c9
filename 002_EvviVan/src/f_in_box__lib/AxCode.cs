using System;
using System.IO;

namespace f_in_box__lib
{
    /// <summary>
    /// The Flash player code (the OCX) loaded from a stream, to be shared by every
    /// f_in_box__control created with it.
    /// </summary>
    public class AxCode
    {
        public byte[] Code { get; private set; }

        public AxCode(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                Code = ms.ToArray();
            }
        }
    }
}
