using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using static GalriVia.OS._c1e7_;

namespace GalriVia
{
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        #region ***** Ichki xotira savatchasi *****
        unsafe private void MEM_ALLOC()
        {
            // Grows before a write once the used count comes within 16 bytes plus one double's
            // size of capacity, so the two doubles ADD_PT writes always fit.
            if (_f2956_ >= _f2955_ - (sizeof(byte) * 16) - sizeof(double) /* capacity tekshirildi*/)
            {
                // The new block is capacity plus the growth step, in doubles; the old contents are
                // copied over and the old block freed.
                var ptr = Marshal.AllocHGlobal((_f2955_ + _f2953_) * sizeof(double));
                CopyMemory(ptr, _f2954_, (UInt32)(_f2955_ * sizeof(double)));
                Marshal.FreeHGlobal(_f2954_);
                _f2954_ = ptr;
                _f2955_ += _f2953_;
            }
        }

        /// <summary>
        /// Only the count resets; the native block and its capacity are kept for reuse.
        /// </summary>
        private void _f2959_()
        {
            _f2956_ = 0;
        }

        unsafe private void _f295a_(double x, double y)
        {
            MEM_ALLOC();

            // The count indexes doubles, not bytes: each point takes two slots, x then y.
            Double* itr = (Double*)((IntPtr)_f2954_).ToPointer();
            *(itr + _f2956_) = x;
            _f2956_++;
            *(itr + _f2956_) = y;
            _f2956_++;
        }
        #endregion

        /// <summary>
        /// Font-ni olchamini qaytariydi
        /// buni aslida szing program-dan olib Measure string hizmatidan foydalanilmagan
        /// sabablari
        /// 1)TextRenderer gdi-dan foydalanadi. bu ancha sekin. shunga image bilan ishlashga toghri kelmaydi
        /// Buni uchun measure stringdan foydalaniladi. Faqat
        ///  1)measure string x tarafga 8px qo'shib qo'yadi. -10
        ///  //string size-ni qaytaradi
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawFont"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        static private _s19_ _f2952_(Graphics g, Font drawFont, string text)
        {
            try
            {
                if (g != null)
                {
                    if (drawFont != null)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            // The measured width is narrowed by 10, so the returned size is never
                            // the bare measurement.
                            SizeF a = g.MeasureString(text, drawFont);
                            a.Width -= 10f;
                            return new _s19_(a.Width, a.Height);
                        }
                    }
                }
            }
            catch
            {

            }
            // Null graphics, null font, empty text or a failed measurement all give a default
            // size.
            return new _s19_();
        }
    }
}
