/*
 * Reads and writes component, line and layer data as XML, reading through the shared XmlReader
 * input and writing through the XmlWriter output. Most element and attribute names come from the
 * static table _f3511_, which NeutralKeys fills once and a long run of getters hands out by slot,
 * so writer and reader agree as long as both use the same slot. Readers walk an element's children
 * until the first end tag and pass elements they do not know to _f3873_, which skips them whole.
 * Helpers convert file names between backslash-rooted and absolute form, copy missing symbol
 * layers from a matching loaded component, and pass texts through SharedResources.TransProg.
 */
namespace GalriVia {
    using System.Windows.Forms;
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml;

    public partial class _c1eb_ {
        internal const string string_inherit_from_current_paths = "inherit-from-current-paths";
        internal const string FTClipBoardDataFormat = "EvviVanXML";
        public bool _f371b_;
        public bool _f371d_;
        /// <summary>
        /// When true, every attribute taken in by the _f37cb_ readers has its ID replaced by what
        /// _f378e_ returns for the _f35d1_ entry, with the ID it already had passed as the second
        /// argument.
        /// </summary>
        public bool _f371e_;
        public bool _f371f_;
        public string _f3720_;
        public string _f254a_;
        public string _f13be_;
        public bool _f3721_;
        public bool encrypt;
        public string password;
        public bool _f3722_;
        public bool _f3723_;
        public bool _f3724_;
        public bool _f3725_;
        public string[] _f3726_;
        public bool option10;
        public ShowValidationMessagesDelegate _f3728_;
        public bool _f3729_;
        /// <summary>
        /// _f38a8_ writes one complete layer element to this writer and writes no document start or
        /// end, so it must run inside a document the caller has already begun.
        /// </summary>
        private XmlWriter output;
        /// <summary>
        /// Shared by _f3873_ and every _f37cb_ overload; each one moves it forward and leaves it on
        /// the last end tag it consumed, so a caller carries on from wherever the reader was left.
        /// </summary>
        private XmlReader input;
        /// <summary>
        /// _f386a_ asks this for the description of a line's MoName; the call on it sits outside
        /// any try, so it must be set before lines are read.
        /// </summary>
        private _c166_ _f809_;
        /// <summary>
        /// Each TextN getter reads slot N of _f3511_ on every call, and nothing is cached here. A
        /// change to a slot therefore shows up at the next read of that getter, and a text read
        /// earlier and kept by a caller does not follow it. The number in each property name equals
        /// the index it reads. Inserting or removing an entry in the middle of the table shifts
        /// every later text by one unless all later getters are renumbered with it; for example,
        /// removing entry 10 makes Text10 return what Text11 returned before. There is no setter,
        /// so a caller cannot replace a text through these properties. The getters are static, so
        /// every FileTransfer instance sees the same texts.
        /// </summary>
        /// <summary>
        /// The table of the file format's element and attribute names. Its texts are hidden; each
        /// slot holds a neutral key made from its own getter's name, _f{0x3511+N}_, so that what
        /// the program writes it reads back.
        /// </summary>
        public static string[] _f3511_ = NeutralKeys();

        /// <summary>
        /// The writer names a circuit's root _f3594_ followed by its format version, and the
        /// reader takes _f3594_ and seven more slots as roots (_f372b_). Those seven hold
        /// _f3594_'s key followed by the versions 2 to 8, in slot order.
        /// </summary>
        private static string[] NeutralKeys()
        {
            // 520 slots, indexes 0 to 519, so the highest version slot, 0x204 = 516, is in range;
            // the getters below read slots 0 to 473.
            string[] keys = new string[520];
            // Lowercase hex of 0x3511 plus the index: slot 0 gives _f3511_, slot 10 gives 0x351b
            // and so _f351b_, the same text as the getter that reads slot 10, and slot 131 (0x83)
            // gives _f3594_.
            for (int i = 0; i < keys.Length; i++) keys[i] = "_f" + (0x3511 + i).ToString("x") + "_";
            int version = 2;
            // This line must follow the loop, because the loop is what puts _f3594_ into
            // keys[0x83]; run earlier, it would read null and produce plain 2, 3 and so on. For
            // example, slot 0x84 (132) becomes _f3594_2, replacing the _f3595_ the loop wrote
            // there.
            foreach (int slot in new int[] { 0x84, 0x85, 0x1c6, 0x1c7, 0x1d4, 0x1d7, 0x204 }) keys[slot] = keys[0x83] + version++;
            return keys;
        }
        /// <summary>
        /// Reads slot 0, which NeutralKeys fills with _f3511_, the same text as the table field's
        /// own name.
        /// </summary>
        public static string Text0 { get { return _f3511_[0]; } }
        public static string _f3512_ { get { return _f3511_[1]; } }
        public static string _f3513_ { get { return _f3511_[2]; } }
        public static string _f3514_ { get { return _f3511_[3]; } }
        public static string _f3515_ { get { return _f3511_[4]; } }
        public static string _f3516_ { get { return _f3511_[5]; } }
        public static string _f3517_ { get { return _f3511_[6]; } }
        public static string _f3518_ { get { return _f3511_[7]; } }
        public static string _f3519_ { get { return _f3511_[8]; } }
        public static string _f351a_ { get { return _f3511_[9]; } }
        public static string _f351b_ { get { return _f3511_[10]; } }
        public static string _f351c_ { get { return _f3511_[11]; } }
        public static string _f351d_ { get { return _f3511_[12]; } }
        public static string _f351e_ { get { return _f3511_[13]; } }
        public static string _f351f_ { get { return _f3511_[14]; } }
        public static string _f3520_ { get { return _f3511_[15]; } }
        public static string _f3521_ { get { return _f3511_[16]; } }
        public static string _f3522_ { get { return _f3511_[17]; } }
        public static string _f3523_ { get { return _f3511_[18]; } }
        public static string _f3524_ { get { return _f3511_[19]; } }
        public static string _f3525_ { get { return _f3511_[20]; } }
        public static string _f3526_ { get { return _f3511_[21]; } }
        public static string _f3527_ { get { return _f3511_[22]; } }
        public static string _f3528_ { get { return _f3511_[23]; } }
        public static string _f3529_ { get { return _f3511_[24]; } }
        public static string _f352a_ { get { return _f3511_[25]; } }
        public static string _f352b_ { get { return _f3511_[26]; } }
        public static string _f352c_ { get { return _f3511_[27]; } }
        public static string _f352d_ { get { return _f3511_[28]; } }
        public static string _f352e_ { get { return _f3511_[29]; } }
        public static string _f352f_ { get { return _f3511_[30]; } }
        public static string _f3530_ { get { return _f3511_[31]; } }
        public static string _f3531_ { get { return _f3511_[32]; } }
        public static string _f3532_ { get { return _f3511_[33]; } }
        public static string _f3533_ { get { return _f3511_[34]; } }
        public static string _f3534_ { get { return _f3511_[35]; } }
        public static string _f3535_ { get { return _f3511_[36]; } }
        public static string _f3536_ { get { return _f3511_[37]; } }
        public static string _f3537_ { get { return _f3511_[38]; } }
        public static string _f3538_ { get { return _f3511_[39]; } }
        public static string _f3539_ { get { return _f3511_[40]; } }
        public static string _f353a_ { get { return _f3511_[41]; } }
        public static string _f353b_ { get { return _f3511_[42]; } }
        public static string _f353c_ { get { return _f3511_[43]; } }
        public static string _f353d_ { get { return _f3511_[44]; } }
        public static string _f353e_ { get { return _f3511_[45]; } }
        public static string _f353f_ { get { return _f3511_[46]; } }
        public static string _f3540_ { get { return _f3511_[47]; } }
        public static string _f3541_ { get { return _f3511_[48]; } }
        public static string _f3542_ { get { return _f3511_[49]; } }
        public static string _f3543_ { get { return _f3511_[50]; } }
        public static string _f3544_ { get { return _f3511_[51]; } }
        public static string _f3545_ { get { return _f3511_[52]; } }
        public static string _f3546_ { get { return _f3511_[53]; } }
        public static string _f3547_ { get { return _f3511_[54]; } }
        public static string _f3548_ { get { return _f3511_[55]; } }
        public static string _f3549_ { get { return _f3511_[56]; } }
        public static string _f354a_ { get { return _f3511_[57]; } }
        public static string _f354b_ { get { return _f3511_[58]; } }
        public static string _f354c_ { get { return _f3511_[59]; } }
        public static string _f354d_ { get { return _f3511_[60]; } }
        public static string _f354e_ { get { return _f3511_[61]; } }
        public static string _f354f_ { get { return _f3511_[62]; } }
        public static string _f3550_ { get { return _f3511_[63]; } }
        public static string _f3551_ { get { return _f3511_[64]; } }
        public static string _f3552_ { get { return _f3511_[65]; } }
        public static string _f3553_ { get { return _f3511_[66]; } }
        public static string _f3554_ { get { return _f3511_[67]; } }
        public static string _f3555_ { get { return _f3511_[68]; } }
        public static string _f3556_ { get { return _f3511_[69]; } }
        public static string _f3557_ { get { return _f3511_[70]; } }
        public static string _f3558_ { get { return _f3511_[71]; } }
        public static string _f3559_ { get { return _f3511_[72]; } }
        public static string _f355a_ { get { return _f3511_[73]; } }
        public static string _f355b_ { get { return _f3511_[74]; } }
        public static string _f355c_ { get { return _f3511_[75]; } }
        public static string _f355d_ { get { return _f3511_[76]; } }
        public static string _f355e_ { get { return _f3511_[77]; } }
        public static string _f355f_ { get { return _f3511_[78]; } }
        public static string _f3560_ { get { return _f3511_[79]; } }
        public static string _f3561_ { get { return _f3511_[80]; } }
        public static string _f3562_ { get { return _f3511_[81]; } }
        public static string _f3563_ { get { return _f3511_[82]; } }
        public static string _f3564_ { get { return _f3511_[83]; } }
        public static string _f3565_ { get { return _f3511_[84]; } }
        public static string _f3566_ { get { return _f3511_[85]; } }
        public static string _f3567_ { get { return _f3511_[86]; } }
        public static string _f3568_ { get { return _f3511_[87]; } }
        public static string _f3569_ { get { return _f3511_[88]; } }
        public static string _f356a_ { get { return _f3511_[89]; } }
        public static string _f356b_ { get { return _f3511_[90]; } }
        public static string _f356c_ { get { return _f3511_[91]; } }
        public static string _f356d_ { get { return _f3511_[92]; } }
        public static string _f356e_ { get { return _f3511_[93]; } }
        public static string _f356f_ { get { return _f3511_[94]; } }
        public static string _f3570_ { get { return _f3511_[95]; } }
        public static string _f3571_ { get { return _f3511_[96]; } }
        public static string _f3572_ { get { return _f3511_[97]; } }
        public static string _f3573_ { get { return _f3511_[98]; } }
        public static string _f3574_ { get { return _f3511_[99]; } }
        public static string _f3575_ { get { return _f3511_[100]; } }
        public static string _f3576_ { get { return _f3511_[101]; } }
        public static string _f3577_ { get { return _f3511_[102]; } }
        public static string _f3578_ { get { return _f3511_[103]; } }
        public static string _f3579_ { get { return _f3511_[104]; } }
        public static string _f357a_ { get { return _f3511_[105]; } }
        public static string _f357b_ { get { return _f3511_[106]; } }
        public static string _f357c_ { get { return _f3511_[107]; } }
        public static string _f357d_ { get { return _f3511_[108]; } }
        public static string _f357e_ { get { return _f3511_[109]; } }
        public static string _f357f_ { get { return _f3511_[110]; } }
        public static string _f3580_ { get { return _f3511_[111]; } }
        public static string _f3581_ { get { return _f3511_[112]; } }
        public static string _f3582_ { get { return _f3511_[113]; } }
        public static string _f3583_ { get { return _f3511_[114]; } }
        public static string _f3584_ { get { return _f3511_[115]; } }
        public static string _f3585_ { get { return _f3511_[116]; } }
        public static string _f3586_ { get { return _f3511_[117]; } }
        /// <summary>
        /// Slot 118: _f38a8_ writes layer.reference_x under this name.
        /// </summary>
        public static string _f3587_ { get { return _f3511_[118]; } }
        /// <summary>
        /// Slot 119: _f38a8_ writes layer.reference_y under this name.
        /// </summary>
        public static string _f3588_ { get { return _f3511_[119]; } }
        /// <summary>
        /// Slot 120: _f38a8_ writes layer._f0_ under this name, and only outside symbol mode.
        /// </summary>
        public static string _f3589_ { get { return _f3511_[120]; } }
        /// <summary>
        /// Slot 121: _f38a8_ writes layer._f1_ under this name, and only outside symbol mode.
        /// </summary>
        public static string _f358a_ { get { return _f3511_[121]; } }
        public static string _f358b_ { get { return _f3511_[122]; } }
        public static string _f358c_ { get { return _f3511_[123]; } }
        /// <summary>
        /// Slot 124: the element _f38a8_ opens for each layer.
        /// </summary>
        public static string _f358d_ { get { return _f3511_[124]; } }
        public static string _f358e_ { get { return _f3511_[125]; } }
        public static string _f358f_ { get { return _f3511_[126]; } }
        public static string _f3590_ { get { return _f3511_[127]; } }
        public static string _f3591_ { get { return _f3511_[128]; } }
        public static string _f3592_ { get { return _f3511_[129]; } }
        public static string _f3593_ { get { return _f3511_[130]; } }
        /// <summary>
        /// Slot 131 (0x83), _f3594_ by default, is the base that NeutralKeys appends a version
        /// number to for the seven version slots.
        /// </summary>
        public static string _f3594_ { get { return _f3511_[131]; } }
        /// <summary>
        /// Slot 132 is the first version slot, so by default this getter returns _f3594_2 and not
        /// its own name.
        /// </summary>
        public static string _f3595_ { get { return _f3511_[132]; } }
        /// <summary>
        /// Slot 133, the second version slot, holds _f3594_3 by default.
        /// </summary>
        public static string _f3596_ { get { return _f3511_[133]; } }
        public static string _f3597_ { get { return _f3511_[134]; } }
        public static string _f3598_ { get { return _f3511_[135]; } }
        public static string _f3599_ { get { return _f3511_[136]; } }
        public static string _f359a_ { get { return _f3511_[137]; } }
        public static string _f359b_ { get { return _f3511_[138]; } }
        public static string _f359c_ { get { return _f3511_[139]; } }
        public static string _f359d_ { get { return _f3511_[140]; } }
        public static string _f359e_ { get { return _f3511_[141]; } }
        public static string _f359f_ { get { return _f3511_[142]; } }
        public static string _f35a0_ { get { return _f3511_[143]; } }
        public static string _f35a1_ { get { return _f3511_[144]; } }
        public static string _f35a2_ { get { return _f3511_[145]; } }
        public static string _f35a3_ { get { return _f3511_[146]; } }
        public static string _f35a4_ { get { return _f3511_[147]; } }
        public static string _f35a5_ { get { return _f3511_[148]; } }
        public static string _f35a6_ { get { return _f3511_[149]; } }
        public static string _f35a7_ { get { return _f3511_[150]; } }
        public static string _f35a8_ { get { return _f3511_[151]; } }
        public static string _f35a9_ { get { return _f3511_[152]; } }
        public static string _f35aa_ { get { return _f3511_[153]; } }
        public static string _f35ab_ { get { return _f3511_[154]; } }
        /// <summary>
        /// Slot 155: the line element whose value fills DKI._f1344_, which is null when the value
        /// is absent.
        /// </summary>
        public static string _f35ac_ { get { return _f3511_[155]; } }
        public static string _f35ad_ { get { return _f3511_[156]; } }
        public static string _f35ae_ { get { return _f3511_[157]; } }
        public static string _f35af_ { get { return _f3511_[158]; } }
        public static string _f35b0_ { get { return _f3511_[159]; } }
        public static string _f35b1_ { get { return _f3511_[160]; } }
        public static string _f35b2_ { get { return _f3511_[161]; } }
        public static string _f35b3_ { get { return _f3511_[162]; } }
        public static string _f35b4_ { get { return _f3511_[163]; } }
        public static string _f35b5_ { get { return _f3511_[164]; } }
        public static string _f35b6_ { get { return _f3511_[165]; } }
        public static string _f35b7_ { get { return _f3511_[166]; } }
        public static string _f35b8_ { get { return _f3511_[167]; } }
        public static string _f35b9_ { get { return _f3511_[168]; } }
        public static string _f35ba_ { get { return _f3511_[169]; } }
        public static string _f35bb_ { get { return _f3511_[170]; } }
        public static string _f35bc_ { get { return _f3511_[171]; } }
        public static string _f35bd_ { get { return _f3511_[172]; } }
        public static string _f35be_ { get { return _f3511_[173]; } }
        public static string _f35bf_ { get { return _f3511_[174]; } }
        public static string _f35c0_ { get { return _f3511_[175]; } }
        public static string _f35c1_ { get { return _f3511_[176]; } }
        public static string _f35c2_ { get { return _f3511_[177]; } }
        public static string _f35c3_ { get { return _f3511_[178]; } }
        public static string _f35c4_ { get { return _f3511_[179]; } }
        public static string _f35c5_ { get { return _f3511_[180]; } }
        public static string _f35c6_ { get { return _f3511_[181]; } }
        public static string _f35c7_ { get { return _f3511_[182]; } }
        public static string _f35c8_ { get { return _f3511_[183]; } }
        public static string _f35c9_ { get { return _f3511_[184]; } }
        public static string _f35ca_ { get { return _f3511_[185]; } }
        public static string _f35cb_ { get { return _f3511_[186]; } }
        public static string _f35cc_ { get { return _f3511_[187]; } }
        public static string _f35cd_ { get { return _f3511_[188]; } }
        public static string _f35ce_ { get { return _f3511_[189]; } }
        public static string _f35cf_ { get { return _f3511_[190]; } }
        /// <summary>
        /// Slot 191: read as an attribute's id by the _f37cb_ readers, and written as the layer's
        /// name by _f38a8_.
        /// </summary>
        public static string _f35d0_ { get { return _f3511_[191]; } }
        /// <summary>
        /// Slot 192 is passed to _f378e_ to reread an attribute's ID while _f371e_ is set.
        /// </summary>
        public static string _f35d1_ { get { return _f3511_[192]; } }
        public static string _f35d2_ { get { return _f3511_[193]; } }
        public static string _f35d3_ { get { return _f3511_[194]; } }
        /// <summary>
        /// Slot 195: the reference entry; a non-empty value makes the line reader queue an _s51_.
        /// </summary>
        public static string _f35d4_ { get { return _f3511_[195]; } }
        /// <summary>
        /// Slot 196: the entry that the line reader reads from both wire-end elements.
        /// </summary>
        public static string _f35d5_ { get { return _f3511_[196]; } }
        public static string _f35d6_ { get { return _f3511_[197]; } }
        public static string _f35d7_ { get { return _f3511_[198]; } }
        public static string _f35d8_ { get { return _f3511_[199]; } }
        public static string _f35d9_ { get { return _f3511_[200]; } }
        public static string _f35da_ { get { return _f3511_[201]; } }
        public static string _f35db_ { get { return _f3511_[202]; } }
        public static string _f35dc_ { get { return _f3511_[203]; } }
        public static string _f35dd_ { get { return _f3511_[204]; } }
        public static string _f35de_ { get { return _f3511_[205]; } }
        /// <summary>
        /// Slot 206: the element name both attribute readers match, and only when the element
        /// carries attributes; without any, it is skipped like an unknown element.
        /// </summary>
        public static string _f35df_ { get { return _f3511_[206]; } }
        public static string _f35e0_ { get { return _f3511_[207]; } }
        /// <summary>
        /// Slot 208: the value entry, read as a string for most elements and as a boolean for the
        /// _f36ce_ wire element.
        /// </summary>
        public static string _f35e1_ { get { return _f3511_[208]; } }
        public static string _f35e2_ { get { return _f3511_[209]; } }
        public static string _f35e3_ { get { return _f3511_[210]; } }
        public static string _f35e4_ { get { return _f3511_[211]; } }
        public static string _f35e5_ { get { return _f3511_[212]; } }
        public static string _f35e6_ { get { return _f3511_[213]; } }
        public static string _f35e7_ { get { return _f3511_[214]; } }
        public static string _f35e8_ { get { return _f3511_[215]; } }
        public static string _f35e9_ { get { return _f3511_[216]; } }
        public static string _f35ea_ { get { return _f3511_[217]; } }
        public static string _f35eb_ { get { return _f3511_[218]; } }
        public static string _f35ec_ { get { return _f3511_[219]; } }
        public static string _f35ed_ { get { return _f3511_[220]; } }
        public static string _f35ee_ { get { return _f3511_[221]; } }
        /// <summary>
        /// Slot 222: the varname entry passed to each ComponentAttribute constructor and to
        /// SetAttribute.
        /// </summary>
        public static string _f35ef_ { get { return _f3511_[222]; } }
        public static string _f35f0_ { get { return _f3511_[223]; } }
        public static string _f35f1_ { get { return _f3511_[224]; } }
        public static string _f35f2_ { get { return _f3511_[225]; } }
        public static string _f35f3_ { get { return _f3511_[226]; } }
        public static string _f35f4_ { get { return _f3511_[227]; } }
        public static string _f35f5_ { get { return _f3511_[228]; } }
        public static string _f35f6_ { get { return _f3511_[229]; } }
        public static string _f35f7_ { get { return _f3511_[230]; } }
        public static string _f35f8_ { get { return _f3511_[231]; } }
        public static string _f35f9_ { get { return _f3511_[232]; } }
        public static string _f35fa_ { get { return _f3511_[233]; } }
        public static string _f35fb_ { get { return _f3511_[234]; } }
        public static string _f35fc_ { get { return _f3511_[235]; } }
        /// <summary>
        /// Slot 236: the line element whose value fills DKI.part_nr, which is empty when the value
        /// is absent.
        /// </summary>
        public static string _f35fd_ { get { return _f3511_[236]; } }
        public static string _f35fe_ { get { return _f3511_[237]; } }
        /// <summary>
        /// Slot 238: the line element carrying the designation, the _f36ea_ flag and an optional
        /// reference.
        /// </summary>
        public static string _f35ff_ { get { return _f3511_[238]; } }
        public static string _f3600_ { get { return _f3511_[239]; } }
        public static string _f3601_ { get { return _f3511_[240]; } }
        public static string _f3602_ { get { return _f3511_[241]; } }
        public static string _f3603_ { get { return _f3511_[242]; } }
        public static string _f3604_ { get { return _f3511_[243]; } }
        public static string _f3605_ { get { return _f3511_[244]; } }
        public static string _f3606_ { get { return _f3511_[245]; } }
        public static string _f3607_ { get { return _f3511_[246]; } }
        public static string _f3608_ { get { return _f3511_[247]; } }
        public static string _f3609_ { get { return _f3511_[248]; } }
        public static string _f360a_ { get { return _f3511_[249]; } }
        public static string _f360b_ { get { return _f3511_[250]; } }
        public static string _f360c_ { get { return _f3511_[251]; } }
        public static string _f360d_ { get { return _f3511_[252]; } }
        public static string _f360e_ { get { return _f3511_[253]; } }
        public static string _f360f_ { get { return _f3511_[254]; } }
        public static string _f3610_ { get { return _f3511_[255]; } }
        public static string _f3611_ { get { return _f3511_[256]; } }
        public static string _f3612_ { get { return _f3511_[257]; } }
        /// <summary>
        /// Slot 258 serves two places: the line reader matches it as the description element, and
        /// _f38a8_ writes a layer's description under it.
        /// </summary>
        public static string _f3613_ { get { return _f3511_[258]; } }
        public static string _f3614_ { get { return _f3511_[259]; } }
        public static string _f3615_ { get { return _f3511_[260]; } }
        public static string _f3616_ { get { return _f3511_[261]; } }
        public static string _f3617_ { get { return _f3511_[262]; } }
        public static string _f3618_ { get { return _f3511_[263]; } }
        public static string _f3619_ { get { return _f3511_[264]; } }
        public static string _f361a_ { get { return _f3511_[265]; } }
        public static string _f361b_ { get { return _f3511_[266]; } }
        public static string _f361c_ { get { return _f3511_[267]; } }
        public static string _f361d_ { get { return _f3511_[268]; } }
        public static string _f361e_ { get { return _f3511_[269]; } }
        public static string _f361f_ { get { return _f3511_[270]; } }
        public static string _f3620_ { get { return _f3511_[271]; } }
        public static string _f3621_ { get { return _f3511_[272]; } }
        public static string _f3622_ { get { return _f3511_[273]; } }
        public static string _f3623_ { get { return _f3511_[274]; } }
        public static string _f3624_ { get { return _f3511_[275]; } }
        /// <summary>
        /// Slot 276: the units entry, which defaults to empty.
        /// </summary>
        public static string _f3625_ { get { return _f3511_[276]; } }
        /// <summary>
        /// Slot 277: the flag read into an attribute's _f2a31_.
        /// </summary>
        public static string _f3626_ { get { return _f3511_[277]; } }
        /// <summary>
        /// Slot 278: the flag read into an attribute's inherited field, only by the list reader.
        /// </summary>
        public static string _f3627_ { get { return _f3511_[278]; } }
        public static string _f3628_ { get { return _f3511_[279]; } }
        public static string _f3629_ { get { return _f3511_[280]; } }
        public static string _f362a_ { get { return _f3511_[281]; } }
        public static string _f362b_ { get { return _f3511_[282]; } }
        public static string _f362c_ { get { return _f3511_[283]; } }
        public static string _f362d_ { get { return _f3511_[284]; } }
        public static string _f362e_ { get { return _f3511_[285]; } }
        public static string _f362f_ { get { return _f3511_[286]; } }
        /// <summary>
        /// Slot 287: _f38a8_ writes this name only for a hidden layer.
        /// </summary>
        public static string _f3630_ { get { return _f3511_[287]; } }
        public static string _f3631_ { get { return _f3511_[288]; } }
        public static string _f3632_ { get { return _f3511_[289]; } }
        public static string _f3633_ { get { return _f3511_[290]; } }
        public static string _f3634_ { get { return _f3511_[291]; } }
        public static string _f3635_ { get { return _f3511_[292]; } }
        public static string _f3636_ { get { return _f3511_[293]; } }
        public static string _f3637_ { get { return _f3511_[294]; } }
        public static string _f3638_ { get { return _f3511_[295]; } }
        public static string _f3639_ { get { return _f3511_[296]; } }
        public static string _f363a_ { get { return _f3511_[297]; } }
        public static string _f363b_ { get { return _f3511_[298]; } }
        public static string _f363c_ { get { return _f3511_[299]; } }
        public static string _f363d_ { get { return _f3511_[300]; } }
        public static string _f363e_ { get { return _f3511_[301]; } }
        public static string _f363f_ { get { return _f3511_[302]; } }
        public static string _f3640_ { get { return _f3511_[303]; } }
        public static string _f3641_ { get { return _f3511_[304]; } }
        public static string _f3642_ { get { return _f3511_[305]; } }
        public static string _f3643_ { get { return _f3511_[306]; } }
        public static string _f3644_ { get { return _f3511_[307]; } }
        public static string _f3645_ { get { return _f3511_[308]; } }
        public static string _f3646_ { get { return _f3511_[309]; } }
        public static string _f3647_ { get { return _f3511_[310]; } }
        public static string _f3648_ { get { return _f3511_[311]; } }
        public static string _f3649_ { get { return _f3511_[312]; } }
        public static string _f364a_ { get { return _f3511_[313]; } }
        public static string _f364b_ { get { return _f3511_[314]; } }
        public static string _f364c_ { get { return _f3511_[315]; } }
        public static string _f364d_ { get { return _f3511_[316]; } }
        public static string _f364e_ { get { return _f3511_[317]; } }
        public static string _f364f_ { get { return _f3511_[318]; } }
        public static string _f3650_ { get { return _f3511_[319]; } }
        public static string _f3651_ { get { return _f3511_[320]; } }
        public static string _f3652_ { get { return _f3511_[321]; } }
        public static string _f3653_ { get { return _f3511_[322]; } }
        public static string _f3654_ { get { return _f3511_[323]; } }
        public static string _f3655_ { get { return _f3511_[324]; } }
        public static string _f3656_ { get { return _f3511_[325]; } }
        public static string _f3657_ { get { return _f3511_[326]; } }
        public static string _f3658_ { get { return _f3511_[327]; } }
        public static string _f3659_ { get { return _f3511_[328]; } }
        public static string _f365a_ { get { return _f3511_[329]; } }
        public static string _f365b_ { get { return _f3511_[330]; } }
        public static string _f365c_ { get { return _f3511_[331]; } }
        public static string _f365d_ { get { return _f3511_[332]; } }
        public static string _f365e_ { get { return _f3511_[333]; } }
        public static string _f365f_ { get { return _f3511_[334]; } }
        public static string _f3660_ { get { return _f3511_[335]; } }
        public static string _f3661_ { get { return _f3511_[336]; } }
        public static string _f3662_ { get { return _f3511_[337]; } }
        public static string _f3663_ { get { return _f3511_[338]; } }
        /// <summary>
        /// Slot 339: _f38a8_ writes this flag only when layer._f288d_ is true.
        /// </summary>
        public static string _f3664_ { get { return _f3511_[339]; } }
        public static string _f3665_ { get { return _f3511_[340]; } }
        public static string _f3666_ { get { return _f3511_[341]; } }
        public static string _f3667_ { get { return _f3511_[342]; } }
        public static string _f3668_ { get { return _f3511_[343]; } }
        public static string _f3669_ { get { return _f3511_[344]; } }
        public static string _f366a_ { get { return _f3511_[345]; } }
        public static string _f366b_ { get { return _f3511_[346]; } }
        public static string _f366c_ { get { return _f3511_[347]; } }
        public static string _f366d_ { get { return _f3511_[348]; } }
        public static string _f366e_ { get { return _f3511_[349]; } }
        public static string _f366f_ { get { return _f3511_[350]; } }
        public static string _f3670_ { get { return _f3511_[351]; } }
        public static string _f3671_ { get { return _f3511_[352]; } }
        public static string _f3672_ { get { return _f3511_[353]; } }
        public static string _f3673_ { get { return _f3511_[354]; } }
        public static string _f3674_ { get { return _f3511_[355]; } }
        public static string _f3675_ { get { return _f3511_[356]; } }
        public static string _f3676_ { get { return _f3511_[357]; } }
        public static string _f3677_ { get { return _f3511_[358]; } }
        public static string _f3678_ { get { return _f3511_[359]; } }
        public static string _f3679_ { get { return _f3511_[360]; } }
        public static string _f367a_ { get { return _f3511_[361]; } }
        public static string _f367b_ { get { return _f3511_[362]; } }
        public static string _f367c_ { get { return _f3511_[363]; } }
        public static string _f367d_ { get { return _f3511_[364]; } }
        public static string _f367e_ { get { return _f3511_[365]; } }
        public static string _f367f_ { get { return _f3511_[366]; } }
        public static string _f3680_ { get { return _f3511_[367]; } }
        /// <summary>
        /// Slot 368: bu.aij places this text in front of an image file's number to build its key.
        /// </summary>
        public static string _f3681_ { get { return _f3511_[368]; } }
        public static string _f3682_ { get { return _f3511_[369]; } }
        public static string _f3683_ { get { return _f3511_[370]; } }
        public static string _f3684_ { get { return _f3511_[371]; } }
        public static string _f3685_ { get { return _f3511_[372]; } }
        public static string _f3686_ { get { return _f3511_[373]; } }
        public static string _f3687_ { get { return _f3511_[374]; } }
        public static string _f3688_ { get { return _f3511_[375]; } }
        public static string _f3689_ { get { return _f3511_[376]; } }
        public static string _f368a_ { get { return _f3511_[377]; } }
        public static string _f368b_ { get { return _f3511_[378]; } }
        public static string _f368c_ { get { return _f3511_[379]; } }
        public static string _f368d_ { get { return _f3511_[380]; } }
        public static string _f368e_ { get { return _f3511_[381]; } }
        public static string _f368f_ { get { return _f3511_[382]; } }
        public static string _f3690_ { get { return _f3511_[383]; } }
        public static string _f3691_ { get { return _f3511_[384]; } }
        public static string _f3692_ { get { return _f3511_[385]; } }
        public static string _f3693_ { get { return _f3511_[386]; } }
        public static string _f3694_ { get { return _f3511_[387]; } }
        public static string _f3695_ { get { return _f3511_[388]; } }
        public static string _f3696_ { get { return _f3511_[389]; } }
        public static string _f3697_ { get { return _f3511_[390]; } }
        public static string _f3698_ { get { return _f3511_[391]; } }
        public static string _f3699_ { get { return _f3511_[392]; } }
        public static string _f369a_ { get { return _f3511_[393]; } }
        public static string _f369b_ { get { return _f3511_[394]; } }
        public static string _f369c_ { get { return _f3511_[395]; } }
        public static string _f369d_ { get { return _f3511_[396]; } }
        public static string _f369e_ { get { return _f3511_[397]; } }
        public static string _f369f_ { get { return _f3511_[398]; } }
        public static string _f36a0_ { get { return _f3511_[399]; } }
        public static string _f36a1_ { get { return _f3511_[400]; } }
        public static string _f36a2_ { get { return _f3511_[401]; } }
        public static string _f36a3_ { get { return _f3511_[402]; } }
        public static string _f36a4_ { get { return _f3511_[403]; } }
        public static string _f36a5_ { get { return _f3511_[404]; } }
        public static string _f36a6_ { get { return _f3511_[405]; } }
        public static string _f36a7_ { get { return _f3511_[406]; } }
        public static string _f36a8_ { get { return _f3511_[407]; } }
        public static string _f36a9_ { get { return _f3511_[408]; } }
        public static string _f36aa_ { get { return _f3511_[409]; } }
        public static string _f36ab_ { get { return _f3511_[410]; } }
        public static string _f36ac_ { get { return _f3511_[411]; } }
        public static string _f36ad_ { get { return _f3511_[412]; } }
        public static string _f36ae_ { get { return _f3511_[413]; } }
        public static string _f36af_ { get { return _f3511_[414]; } }
        public static string _f36b0_ { get { return _f3511_[415]; } }
        public static string _f36b1_ { get { return _f3511_[416]; } }
        public static string _f36b2_ { get { return _f3511_[417]; } }
        public static string _f36b3_ { get { return _f3511_[418]; } }
        public static string _f36b4_ { get { return _f3511_[419]; } }
        public static string _f36b5_ { get { return _f3511_[420]; } }
        public static string _f36b6_ { get { return _f3511_[421]; } }
        public static string _f36b7_ { get { return _f3511_[422]; } }
        public static string _f36b8_ { get { return _f3511_[423]; } }
        public static string _f36b9_ { get { return _f3511_[424]; } }
        public static string _f36ba_ { get { return _f3511_[425]; } }
        public static string _f36bb_ { get { return _f3511_[426]; } }
        public static string _f36bc_ { get { return _f3511_[427]; } }
        public static string _f36bd_ { get { return _f3511_[428]; } }
        public static string _f36be_ { get { return _f3511_[429]; } }
        public static string _f36bf_ { get { return _f3511_[430]; } }
        public static string _f36c0_ { get { return _f3511_[431]; } }
        public static string _f36c1_ { get { return _f3511_[432]; } }
        public static string _f36c2_ { get { return _f3511_[433]; } }
        public static string _f36c3_ { get { return _f3511_[434]; } }
        public static string _f36c4_ { get { return _f3511_[435]; } }
        public static string _f36c5_ { get { return _f3511_[436]; } }
        public static string _f36c6_ { get { return _f3511_[437]; } }
        public static string _f36c7_ { get { return _f3511_[438]; } }
        public static string _f36c8_ { get { return _f3511_[439]; } }
        public static string _f36c9_ { get { return _f3511_[440]; } }
        /// <summary>
        /// Slot 441: the element holding the first wire end, read into Wire._f264c_.
        /// </summary>
        public static string _f36ca_ { get { return _f3511_[441]; } }
        /// <summary>
        /// Slot 442: the element holding the second wire end, read into Wire._f2652_.
        /// </summary>
        public static string _f36cb_ { get { return _f3511_[442]; } }
        public static string _f36cc_ { get { return _f3511_[443]; } }
        public static string _f36cd_ { get { return _f3511_[444]; } }
        /// <summary>
        /// Slot 445: the wire element whose value is read as a boolean into Wire._f1d88_.
        /// </summary>
        public static string _f36ce_ { get { return _f3511_[445]; } }
        public static string _f36cf_ { get { return _f3511_[446]; } }
        public static string _f36d0_ { get { return _f3511_[447]; } }
        public static string _f36d1_ { get { return _f3511_[448]; } }
        public static string _f36d2_ { get { return _f3511_[449]; } }
        public static string _f36d3_ { get { return _f3511_[450]; } }
        public static string _f36d4_ { get { return _f3511_[451]; } }
        public static string _f36d5_ { get { return _f3511_[452]; } }
        public static string _f36d6_ { get { return _f3511_[453]; } }
        /// <summary>
        /// Slot 454 (0x1c6), a version slot, holds _f3594_4 by default.
        /// </summary>
        public static string _f36d7_ { get { return _f3511_[454]; } }
        /// <summary>
        /// Slot 455 (0x1c7), a version slot, holds _f3594_5 by default.
        /// </summary>
        public static string _f36d8_ { get { return _f3511_[455]; } }
        public static string _f36d9_ { get { return _f3511_[456]; } }
        public static string _f36da_ { get { return _f3511_[457]; } }
        public static string _f36db_ { get { return _f3511_[458]; } }
        public static string _f36dc_ { get { return _f3511_[459]; } }
        public static string _f36dd_ { get { return _f3511_[460]; } }
        /// <summary>
        /// Slot 461: the flag _f38a8_ writes when a layer has hatching; slots 462 to 466 that
        /// follow hold the hatching's angle, colour, spacing, style and thickness.
        /// </summary>
        public static string _f36de_ { get { return _f3511_[461]; } }
        public static string _f36df_ { get { return _f3511_[462]; } }
        public static string _f36e0_ { get { return _f3511_[463]; } }
        public static string _f36e1_ { get { return _f3511_[464]; } }
        public static string _f36e2_ { get { return _f3511_[465]; } }
        public static string _f36e3_ { get { return _f3511_[466]; } }
        public static string _f36e4_ { get { return _f3511_[467]; } }
        /// <summary>
        /// Slot 468 (0x1d4), a version slot, holds _f3594_6 by default.
        /// </summary>
        public static string _f36e5_ { get { return _f3511_[468]; } }
        public static string _f36e6_ { get { return _f3511_[469]; } }
        public static string _f36e7_ { get { return _f3511_[470]; } }
        /// <summary>
        /// Slot 471 (0x1d7), a version slot, holds _f3594_7 by default.
        /// </summary>
        public static string _f36e8_ { get { return _f3511_[471]; } }
        public static string _f36e9_ { get { return _f3511_[472]; } }
        /// <summary>
        /// Slot 473, the last slot that has a getter: the flag the line reader stores in
        /// line._f21e4_.
        /// </summary>
        public static string _f36ea_ { get { return _f3511_[473]; } }

        /// <summary>
        /// Skips the element the reader is on, together with everything inside it, and leaves the
        /// reader on that element's end tag. The _f37cb_ readers depend on this, because their next
        /// Read then moves past the skipped element, so its end tag is never taken for the end of
        /// their own parent. If the document ends first, the method returns once Read gives false.
        /// </summary>
        private void _f3873_()
        {
            // An empty element has no end tag; returning here leaves the reader on it, where
            // reading on would start consuming the siblings.
            if (input.IsEmptyElement)
                return;

            // Counts the elements still open, starting with the one being skipped.
            int depth = 1;
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    // An empty child opens nothing that needs closing, so depth stays the same;
                    // text and other node kinds pass by untouched.
                    if (!input.IsEmptyElement)
                        depth++;
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    depth--;
                    // For <a><b/><c></c></a> starting on a: b leaves depth at 1, c raises it to 2,
                    // </c> lowers it to 1 and </a> to 0, which returns with the reader on </a>.
                    if (depth <= 0)
                        return;
                }
            }
        }

        /// <summary>
        /// Turns a name that starts with one backslash into a path to an existing file, trying
        /// dir_name first, then SharedResources._f257c_, then the current directory, and last the
        /// name without its backslash. Any other name is made full only when it names an existing
        /// file. An exception ends the search and returns the candidate reached so far, so a null
        /// file_name comes back as null.
        /// </summary>
        private static string GetAbsPath(string file_name, string dir_name)
        {
            string abs_file_name = file_name;
            try
            {
                // \lib\a.ct with dir_name C:\proj first tries C:\proj\lib\a.ct, while a name
                // starting with two backslashes is not rewritten.
                if ((abs_file_name.StartsWith("\\")) && (!abs_file_name.StartsWith("\\\\")))
                {
                    // With no dir_name the candidate stays the raw name for the File.Exists check
                    // below.
                    if (dir_name != null)
                        abs_file_name = Path.Combine(dir_name, file_name.Substring(1));

                    if (!File.Exists(abs_file_name))
                    {
                        // Skipped when _f257c_ is unset or not a directory; the previous candidate
                        // is then checked again, fails again, and the search moves on to the
                        // current directory.
                        if ((SharedResources._f257c_ != null) && (Directory.Exists(SharedResources._f257c_)))
                            abs_file_name = Path.Combine(SharedResources._f257c_, file_name.Substring(1));

                        if (!File.Exists(abs_file_name))
                        {
                            abs_file_name = Path.Combine(Directory.GetCurrentDirectory(), file_name.Substring(1));
                            if (!File.Exists(abs_file_name))
                                abs_file_name = file_name.Substring(1);
                        }
                    }
                }

                // Any name that points to an existing file comes out as a full path, including one
                // that never began with a backslash.
                if (File.Exists(abs_file_name))
                    abs_file_name = Path.GetFullPath(abs_file_name);
            }
            catch { }

            return abs_file_name;
        }

        /// <summary>
        /// Makes file_name relative to dir_name, or else to SharedResources._f257c_, by cutting the
        /// directory off while keeping the backslash after it. C:\proj\lib\a.ct with dir_name
        /// C:\proj becomes \lib\a.ct, the form GetAbsPath resolves back against the same directory.
        /// Prefixes compare case-insensitively; a name under neither directory, or any exception,
        /// returns file_name as given.
        /// </summary>
        private static string _f3877_(string file_name, string dir_name)
        {
            string rel_file_name = file_name;
            try
            {
                // The added backslash keeps C:\proj from matching C:\project\a.ct. With _f257c_
                // null the second test compares against a lone backslash; a name that starts with
                // one then throws when _f257c_'s Length is read, and the catch leaves the name
                // unchanged.
                if ((dir_name != null) && (rel_file_name.StartsWith(dir_name + "\\", StringComparison.InvariantCultureIgnoreCase))) rel_file_name = file_name.Substring(dir_name.Length);
                else if (rel_file_name.StartsWith(SharedResources._f257c_ + "\\", StringComparison.InvariantCultureIgnoreCase)) rel_file_name = file_name.Substring(SharedResources._f257c_.Length);
            }
            catch { }

            return rel_file_name;
        }

        /// <summary>
        /// Finds, across every circuit in SharedResources._f2553_._f32a9_, the first component
        /// whose _f2633_.MoName equals mo_comp and whose graphics have the layer, and stores it in
        /// layer_symbol. Only hits are stored, so a miss searches again on the next call. Any
        /// exception, such as one from a null collection, returns null.
        /// </summary>
        private static FTComponent GetSymbolComponent(string mo_comp, string layer)
        {
            try
            {
                if (layer_symbol == null) layer_symbol = new Dictionary<string, FTComponent>();
                // The cache is keyed by mo_comp alone; the layer is checked only during the
                // search.
                if (layer_symbol.ContainsKey(mo_comp)) return layer_symbol[mo_comp];

                foreach (FTCircuit circuit in SharedResources._f2553_._f32a9_)
                foreach (FTComponent component in circuit.Components)
                {
                    // MoName is compared with ==, so case and spacing must match exactly;
                    // components without _f2633_ are passed over.
                    if ((component._f2633_ != null) && (component._f2633_.MoName == mo_comp) && (component.GraphProps._f2763_(layer) != null))
                    {
                        // The first hit in circuit order, then component order, is the one kept
                        // and returned.
                        layer_symbol[mo_comp] = component;
                        return component;
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Gives comp the graphics layers named in layers, copied from a template component with
        /// the same MoName, but only when comp's MoName is mo_comp and comp lacks layers[0];
        /// layers[0] also picks the template through GetSymbolComponent. For each listed layer the
        /// template has, the layer from comp.GraphProps._f275e_(name) receives, through _f28aa_,
        /// the _f28a7_ of a Clone(true, true) of the template layer; names the template lacks are
        /// passed over. An empty layers array, a comp without _f2633_ or any other exception stops
        /// the copy at that point.
        /// </summary>
        private static void _f3869_(FTComponent comp, string mo_comp, string[] layers)
        {
            try
            {
                // Only layers[0] is tested here: once comp lacks it, every listed layer the
                // template has is copied.
                if ((comp._f2633_.MoName == mo_comp) && (comp.GraphProps._f2763_(layers[0]) == null))
                {
                    FTComponent comp_template = GetSymbolComponent(mo_comp, layers[0]);
                    if (comp_template != null)
                    foreach (string name in layers)
                    {
                        FTComponent.ComponentGraphics._c12c_ part = comp_template.GraphProps._f2763_(name);
                        if (part != null)
                        {
                            FTComponent.ComponentGraphics._c12c_ new_part = comp.GraphProps._f275e_(name);
                            new_part._f28aa_(part.Clone(true, true)._f28a7_);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the FTLine stored under _name in visited_lines, creating and storing it on the
        /// first request, so repeated names share one line. A line without _f2633_ gets one whose
        /// MoName is kode_dks; kode_dks is ignored once _f2633_ exists. While Parameter is null or
        /// empty, each call asks _f809_._f2e07_ for the MoName's description and takes its _f3936_
        /// result; a null description leaves Parameter as it was, and the next call tries again.
        /// </summary>
        private FTLine _f386a_(Hashtable visited_lines, string _name, string kode_dks)
        {
            // The Hashtable indexer gives null for a missing key instead of throwing, and that
            // null marks a first request.
            FTLine line = (FTLine)visited_lines[_name];
            if (line == null)
                visited_lines.Add(_name, line = new FTLine());

            // Example: a line created just above has no _f2633_, so it gets MoName kode_dks and
            // the lookup, while a line whose Parameter already holds one entry skips both.
            if ((line._f2633_ == null) || (line._f2633_.Parameter == null) || (line._f2633_.Parameter.Count < 1))
            {
                if (line._f2633_ == null)
                {
                    line._f2633_ = new FTComponent._c132_();
                    line._f2633_.MoName = kode_dks;
                }
                _c166_._c167_ _comp_description = null;
                _comp_description = _f809_._f2e07_(line._f2633_.MoName);
                if (_comp_description != null)
                    line._f2633_.Parameter = _comp_description._f3936_();
            }

            return line;
        }

        /// <summary>
        /// Translates a group of texts as one string: joins them with |, keeps leading quotes
        /// aside, passes the rest through SharedResources.TransProg unless it starts with ~, and
        /// splits the result on | again. Because ~ is checked on the joined text, only the first
        /// text's prefix counts: {"~x", "y"} becomes ~x|y, and neither part is translated. Any
        /// exception, such as the one from a null array, returns texts itself.
        /// </summary>
        private static string[] _f386b_(string[] texts)
        {
            try
            {
                string all = string.Join("|", texts);
                // pre takes the leading run of single or double quotes, str the rest of the text,
                // and post is put back after it.
                Match ma = Regex.Match(all, @"^(?<pre>[""']*)(?<str>.+)(?<post>[""']*)$");
                if ((ma != null) && (ma.Groups["pre"] != null) && (ma.Groups["str"] != null) && (ma.Groups["post"] != null))
                {
                    string _s = ma.Groups["str"].ToString();
                    if (!_s.StartsWith("~"))
                        _s = SharedResources.TransProg(_s);

                    // The quotes in pre are rejoined untranslated in front of the translated text,
                    // and the ~ of an untranslated text stays in place.
                    all = ma.Groups["pre"].ToString() + _s + ma.Groups["post"].ToString();

                    // The part count follows the translated text: a translation that adds one |
                    // gives one part more than texts had.
                    return all.Split(("|").ToCharArray());
                }
            }
            catch { }

            return texts;
        }

        /// <summary>
        /// Translates one text through the array overload; any exception returns text unchanged.
        /// </summary>
        private static string _f386b_(string text)
        {
            try
            {
                // Only the first part comes back, so a translation containing | is cut at its
                // first |.
                return _f386b_(new string[] { text })[0];
            }
            catch { }

            return text;
        }

        /// <summary>
        /// The text before the table; like the table's slots it holds a neutral key, its own name.
        /// </summary>
        public static string _f3510_ { get { return "_f3510_"; } }

        /// <summary>
        /// Whether text-view labels and connector fittings are read (_f37c9_, _f37ca_).
        /// </summary>
        public bool _f32ac_;

        /// <summary>
        /// Files embedded in a circuit file, by key, as the temp files they were written to.
        /// </summary>
        public class bt
        {
            /// <summary>
            /// Maps an embedded file's key to the temp path it was written to; a null map or a
            /// missing key leaves the reference as it is.
            /// </summary>
            public Dictionary<string, string> _f391d_;

            /// <summary>
            /// A background image naming an embedded file's key gets that file's path.
            /// </summary>
            public string aii(Match m)
            {
                // A match without a bin group gives an empty key.
                string key = m.Groups["bin"].Value;
                // The result is pre, the temp path and a closing double quote, replacing the rest
                // of the match; the signature fits Regex.Replace's MatchEvaluator.
                if (_f391d_ != null && _f391d_.ContainsKey(key))
                    return m.Groups["pre"].Value + _f391d_[key] + "\"";
                return m.Value;
            }
        }

        /// <summary>
        /// Image files written into a circuit file, by path, with their number.
        /// </summary>
        public class bu
        {
            /// <summary>
            /// Maps an image file's path to the number its key is built from; two paths with the
            /// same number would get the same key.
            /// </summary>
            public Dictionary<string, int> bin_ref;

            /// <summary>
            /// A background image naming a written file gets that file's key, _f3681_ plus its
            /// number.
            /// </summary>
            public string aij(Match m)
            {
                // Here the bin group holds a path, not a key as in bt.aii.
                string path = m.Groups["bin"].Value;
                // With bin_ref[path] = 3 the reference becomes pre, _f3681_'s text followed by 3,
                // and a closing double quote; paths not in the map are left as they were.
                if (bin_ref != null && bin_ref.ContainsKey(path))
                    return m.Groups["pre"].Value + _f3681_ + bin_ref[path].ToString() + "\"";
                return m.Value;
            }
        }

        /// <summary>
        /// Reads the attribute elements up to the end tag into a new list; unknown elements are
        /// skipped.
        /// </summary>
        private List<FTComponent.ComponentAttribute> _f37cb_()
        {
            // Starts empty on every call, so the caller always gets a fresh list, even when no
            // attribute element is found.
            List<FTComponent.ComponentAttribute> list = new List<FTComponent.ComponentAttribute>();
            // Expects the reader on the list's start tag; the first end tag met stops the loop, so
            // an element taken in here is read from its attributes only.
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if ((input.Name == _f35df_) && input.HasAttributes)
                    {
                        string att_id = _f3775_(_f35d0_, "");
                        string att_varname = _f3775_(_f35ef_, "");
                        // A missing or empty id selects the constructor without an id; otherwise
                        // the id goes first. Value and units default to empty either way.
                        FTComponent.ComponentAttribute att = string.IsNullOrEmpty(att_id)
                            ? new FTComponent.ComponentAttribute(att_varname, _f3775_(_f35e1_, ""), _f3775_(_f3625_, ""))
                            : new FTComponent.ComponentAttribute(att_id, att_varname, _f3775_(_f35e1_, ""), _f3775_(_f3625_, ""));
                        // _f2a31_ and inherited are false unless the element carries them.
                        att._f2a31_ = _f3791_(_f3626_, false);
                        att.inherited = _f3791_(_f3627_, false);
                        // Runs after construction, so it replaces whatever ID the constructor
                        // gave.
                        if (_f371e_) att.ID = _f378e_(_f35d1_, att.ID);
                        list.Add(att);
                    }
                    else _f3873_();
                }
                else if (input.NodeType == XmlNodeType.EndElement) break;
            }
            return list;
        }

        /// <summary>
        /// The library element's attributes are read by the caller; its content is skipped.
        /// </summary>
        private void _f37cb_(_c122_ layer_data_file)
        {
            // Each child is skipped whole with _f3873_, so the first end tag the loop meets is the
            // library element's own.
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element) _f3873_();
                else if (input.NodeType == XmlNodeType.EndElement) break;
            }
        }

        /// <summary>
        /// Reads what _f3887_ writes for a line: part, designation, description, attributes and
        /// wire ends. Labels named by a reference are queued in references.
        /// </summary>
        private void _f37cb_(FTLine line, string line_id, List<_s51_> references)
        {
            // Expects the reader on the line element's start tag and stops at its end tag; each
            // child is either read from its attributes or, if unknown, skipped through _f3873_.
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    // DKI is made on the first child element of any kind, skipped ones included; a
                    // line element with no children leaves a null DKI untouched.
                    if (line.DKI == null) line.DKI = new FTComponent._c142_();
                    // part_nr defaults to empty, while _f1344_ on the next test and designation
                    // below default to null, so an absent value reads differently for these
                    // fields.
                    if (input.Name == _f35fd_) line.DKI.part_nr = _f3775_(_f35e1_, "");
                    else if (input.Name == _f35ac_) line.DKI._f1344_ = _f3775_(_f35e1_, null);
                    else if (input.Name == _f35ff_)
                    {
                        line.designation = _f3775_(_f35e1_, null);
                        line._f21e4_ = _f3791_(_f36ea_, false);
                        string refi = _f3775_(_f35d4_, "");
                        // A non-empty reference queues the line with a null attribute, and line_id
                        // travels along with it.
                        if (refi.Length > 0) references.Add(new _s51_(line, line_id, null, refi));
                    }
                    else if (input.Name == _f3613_) line.DKI.description = _f3775_(_f35e1_, "");
                    else if ((input.Name == _f35df_) && input.HasAttributes)
                    {
                        string att_id = _f3775_(_f35d0_, "");
                        string att_varname = _f3775_(_f35ef_, "");
                        string att_value = _f3775_(_f35e1_, "");
                        string att_units = _f3775_(_f3625_, "");
                        FTComponent.ComponentAttribute att;
                        // An attribute with an id goes through DKI.SetAttribute, whose result may
                        // be null; one without an id is added to the line's own list _f2ae9_,
                        // which is created on first use.
                        if (!string.IsNullOrEmpty(att_id)) att = line.DKI.SetAttribute(att_id, att_varname, att_value, att_units);
                        else
                        {
                            if (line._f2ae9_ == null) line._f2ae9_ = new List<FTComponent.ComponentAttribute>();
                            att = new FTComponent.ComponentAttribute(att_varname, att_value, att_units);
                            // Only attributes without an id get _f2a31_ here.
                            att._f2a31_ = _f3791_(_f3626_, false);
                            line._f2ae9_.Add(att);
                        }
                        // Skipped when SetAttribute returned null; the reference below is then
                        // queued with a null attribute.
                        if (_f371e_ && att != null) att.ID = _f378e_(_f35d1_, att.ID);
                        string refi = _f3775_(_f35d4_, "");
                        if (refi.Length > 0) references.Add(new _s51_(line, line_id, att, refi));
                    }
                    else if (input.Name == _f36ce_) line.Wire._f1d88_ = _f3791_(_f35e1_, false);
                    else if (input.Name == _f36ca_) line.Wire._f264c_ = _f3775_(_f35d5_, "");
                    else if (input.Name == _f36cb_) line.Wire._f2652_ = _f3775_(_f35d5_, "");
                    else _f3873_();
                }
                else if (input.NodeType == XmlNodeType.EndElement) break;
            }
        }

        /// <summary>
        /// Writes one graphics layer as an _f358d_ element: its name, optional description, flags,
        /// hatching, animation, reference point, visibility and clipping, then its graphic objects,
        /// then its connectors. Most values are written only when they differ from a default, so a
        /// reader must fall back to the same defaults for anything absent. In symbol mode the
        /// connectors are renamed 1, 2, 3 in array order, and the graphic objects get a map from
        /// connector ID to that name. Each connector's 1-based index is stored in dict_IDtoConnIdx
        /// by ID.
        /// </summary>
        private void _f38a8_( bool only_symbol_graphics, bool save_selection_flag, Dictionary<string, int> bin_ref, Dictionary<long, int> dict_IDtoConnIdx, FTComponent.ComponentGraphics._c12c_ layer)
        {
            _f376e_(_f358d_);
            // The name is written whatever it holds, even empty.
            _f376b_(_f35d0_, layer.name);
            if (!String.IsNullOrEmpty(layer.description))
                _f376b_(_f3613_, layer.description);

            // _f288d_ and, further down, visible are written only in their non-default state:
            // _f288d_ when true, visible when false.
            if (layer._f288d_)
                _f3744_(_f3664_, true);
            if (layer.Hatching != null)
            {
                // This flag marks a hatching; each hatching property then follows only when it
                // differs from a newly constructed _c12e_, compared through FTCompare.
                _f3744_(_f36de_, true);
                FTComponent.ComponentGraphics._c12c_._c12e_ def_hatch = new FTComponent.ComponentGraphics._c12c_._c12e_();
                if (!FTCompare._f2c54_(def_hatch.angle, layer.Hatching.angle)) _f3743_(_f36df_, layer.Hatching.angle);
                if (!FTCompare._f2fe3_(def_hatch.col, layer.Hatching.col)) _f3749_(_f36e0_, layer.Hatching.col);
                if (!FTCompare._f2c54_(def_hatch.spacing, layer.Hatching.spacing)) _f3743_(_f36e1_, layer.Hatching.spacing);
                if (def_hatch.style != layer.Hatching.style) _f374a_(_f36e2_, layer.Hatching.style);
                if (!FTCompare._f2c54_(def_hatch.thickness, layer.Hatching.thickness)) _f3743_(_f36e3_, layer.Hatching.thickness);
            }

            if (layer.Animations != null)
            {
                // Each of the five channels is written as a pair, a variable name and a
                // multiplier, and only when the name is non-empty and FTCompare._f2fe1_ is false
                // for the multiplier. These names are literal strings, not entries of the _f3511_
                // table.
                if (!string.IsNullOrEmpty(layer.Animations.ScaleX._f27b3_) && !FTCompare._f2fe1_(layer.Animations.ScaleX.Multiplier) )
                {
                    _f376b_("pic-var-sx", layer.Animations.ScaleX._f27b3_);
                    _f3743_("multiplier-sx", layer.Animations.ScaleX.Multiplier );
                }
                if (!string.IsNullOrEmpty(layer.Animations.ScaleY._f27b3_) && !FTCompare._f2fe1_(layer.Animations.ScaleY.Multiplier) )
                {
                    _f376b_("pic-var-sy", layer.Animations.ScaleY._f27b3_);
                    _f3743_("multiplier-sy", layer.Animations.ScaleY.Multiplier );
                }
                if (!string.IsNullOrEmpty(layer.Animations.Rotation._f27b3_) && !FTCompare._f2fe1_(layer.Animations.Rotation.Multiplier) )
                {
                    _f376b_("pic-var-rot", layer.Animations.Rotation._f27b3_);
                    _f3743_("multiplier-rot", layer.Animations.Rotation.Multiplier );
                }
                if (!string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && !FTCompare._f2fe1_(layer.Animations._f27b4_.Multiplier))
                {
                    _f376b_("pic-var-ox", layer.Animations._f27b4_._f27b3_);
                    _f3743_("multiplier-ox", layer.Animations._f27b4_.Multiplier );
                }
                if (!string.IsNullOrEmpty(layer.Animations._f27b5_._f27b3_) && !FTCompare._f2fe1_(layer.Animations._f27b5_.Multiplier))
                {
                    _f376b_("pic-var-oy", layer.Animations._f27b5_._f27b3_);
                    _f3743_("multiplier-oy", layer.Animations._f27b5_.Multiplier );
                }
            }
            // reference_x and reference_y are each written separately, whenever _f2fe1_ is false
            // for that value.
            if (!FTCompare._f2fe1_(layer.reference_x)) _f3743_(_f3587_, layer.reference_x);
            if (!FTCompare._f2fe1_(layer.reference_y)) _f3743_(_f3588_, layer.reference_y);

            if (!layer.visible) _f3744_(_f3630_, layer.visible);

            // All four clipping values are written together, and only when width and height are
            // both positive: a 10 by 0 rectangle writes none of them.
            if (layer._f36b_.Width > 0 && layer._f36b_.Height > 0)
            {
                _f3743_("clipping-x", layer._f36b_.X);
                _f3743_("clipping-y", layer._f36b_.Y);
                _f3743_("clipping-w", layer._f36b_.Width);
                _f3743_("clipping-h", layer._f36b_.Height);
            }
            if (!only_symbol_graphics)
            {
                // Outside symbol mode _f0_ and _f1_ are written when they differ from 1; in symbol
                // mode they are never written.
                if (!FTCompare._f2c54_(layer._f0_, 1f)) _f3743_(_f3589_, layer._f0_);
                if (!FTCompare._f2c54_(layer._f1_, 1f)) _f3743_(_f358a_, layer._f1_);
            }
            else
            {
                // The renaming changes the layer's own connectors, which keep the names 1 to n
                // after the save. It has to come before the map below, which reads these names.
                if (layer._f2884_ != null)
                {
                    int idx = 1;
                    foreach (FTConnector conn in layer._f2884_)
                    {
                        conn.name = idx.ToString();
                        idx++;
                    }
                }
            }
            // fist write outlines and texts, then connectors!
            if (layer._f28a7_ != null && layer._f28a7_.Length > 0)
            {
                Hashtable code_ident_code = null;
                // Built only in symbol mode for a layer with connectors; otherwise _f3888_ gets
                // null. Hashtable.Add throws when two connectors share an ID.
                if (only_symbol_graphics && layer._f2884_ != null)
                {
                    code_ident_code = new Hashtable(layer._f2884_.Length);
                    foreach (FTConnector conn in layer._f2884_)
                        code_ident_code.Add(conn.ID, conn.name);
                }
                // write graphical objects
                foreach (FTComponent.ComponentGraphics._c12c_._s23_ go in layer._f28a7_)
                    _f3888_(go,bin_ref,code_ident_code);
            }

            if (layer._f2884_ != null)
            {  // write connectors
                // Numbering starts at 1 and follows the same order as the renaming, so in symbol
                // mode a connector's index equals its new name: the third connector is named 3 and
                // indexed 3.
                int i = 1;
                foreach (FTConnector conn in  layer._f2884_)
                {
                    // The indexer overwrites, so an ID already in the dictionary takes this
                    // layer's index.
                    dict_IDtoConnIdx[conn.ID] = i;
                    _f3884_(conn,i++, save_selection_flag);
                }
            }
            // Closes the _f358d_ element opened at the top, after its connectors.
            output.WriteEndElement();
        } // _f38a8_

        public bool _f389a_(string filename, FTCircuit circuit, string superior_xml_path, bool only_symbol_graphics, bool compress_file)
        {
            // Passes false and null for the two further parameters of the full overload and
            // returns its result unchanged.
            return _f389a_(filename, circuit, superior_xml_path, only_symbol_graphics, compress_file, false, null);
        }
    }
}
