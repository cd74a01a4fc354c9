namespace GalriVia {
    using System.Windows.Forms;
    using System.Xml;

    public partial class FileTransfer {
        /// <summary>
        /// This is an internal const, so its literal is copied into each place that uses it when
        /// that code is compiled. Because it is internal, only this assembly can see it, and
        /// rebuilding this assembly is enough to carry a change to every use. FileTransfer is
        /// partial. The public fields below are plain fields with no validation, so any code
        /// holding an instance can change a setting between two operations.
        /// </summary>
        internal const string string_inherit_from_current_paths = "inherit-from-current-paths";
        /// <summary>
        /// Like the constant above, this value is copied into its users at compile time. It does
        /// not come from the _f3511_ table, so it stays the same no matter what texts that table
        /// holds.
        /// </summary>
        internal const string FTClipBoardDataFormat = "EvviVanXML";
        /// <summary>
        /// None of the switch and text fields has an initializer. Each one starts at the C#
        /// default, false for a bool and null for a string, unless a constructor assigns it. A new
        /// instance therefore has every switch off until a caller turns one on.
        /// </summary>
        public bool option1;
        public bool option2;
        public bool option3;
        public bool option4;
        /// <summary>
        /// These three fields start as null, not as an empty string. Code that reads them must
        /// allow null, since nothing here replaces it with a default text.
        /// </summary>
        public string text1;
        public string text2;
        public string text3;
        public bool option5;
        /// <summary>
        /// Nothing in these declarations ties encrypt to password. The switch can be true while
        /// password is still null, and either one can change between one transfer and the next. Any
        /// rule that links them has to live where they are read.
        /// </summary>
        public bool encrypt;
        /// <summary>
        /// This field is null until assigned. An empty string is a different value from null, and
        /// nothing here turns one into the other.
        /// </summary>
        public string password;
        public bool option6;
        public bool option7;
        public bool option8;
        public bool option9;
        /// <summary>
        /// This field is null by default, and individual elements can also be null. An array's
        /// length is fixed once it is created, so growing the list means assigning a new array to
        /// this field. Assigning a new array leaves any other holder of the old one unaffected.
        /// Writing into the existing array, however, changes what every holder of that same array
        /// sees.
        /// </summary>
        public string[] textList;
        public bool option10;
        /// <summary>
        /// This field is null until a caller assigns it. Invoking a null delegate throws
        /// NullReferenceException, so any call site has to test it first or use ?.Invoke. As a
        /// public field it can also be reassigned or cleared between a check and a call made
        /// elsewhere. If several methods are combined into it, they all run in order, and only the
        /// last one's return value is kept.
        /// </summary>
        public ShowValidationMessagesDelegate showValidationMessages;
        public bool option11;
        /// <summary>
        /// This field has no initializer, so it is null until something in the class assigns a
        /// writer. XmlWriter may buffer what it is given. Written text is certain to reach the
        /// underlying stream only after Flush, Close or Dispose. Code that inspects the target
        /// before then can see partial output.
        /// </summary>
        private XmlWriter output;
        /// <summary>
        /// This field is null until assigned. XmlReader moves forward only, so once it has passed a
        /// node it cannot return to it. Any code that needs a value from a node twice must keep it
        /// when it first reads it. XmlReader and the writer above both implement IDisposable.
        /// </summary>
        private XmlReader input;
        /// <summary>
        /// This field is private and has no initializer, so it is null until code inside
        /// FileTransfer assigns it. No caller outside the class can set it.
        /// </summary>
        private _c166_ helper;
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
        public static string Text0 { get { return _f3511_[0]; } }
        public static string Text1 { get { return _f3511_[1]; } }
        public static string Text2 { get { return _f3511_[2]; } }
        public static string Text3 { get { return _f3511_[3]; } }
        public static string Text4 { get { return _f3511_[4]; } }
        public static string Text5 { get { return _f3511_[5]; } }
        public static string Text6 { get { return _f3511_[6]; } }
        public static string Text7 { get { return _f3511_[7]; } }
        public static string Text8 { get { return _f3511_[8]; } }
        public static string Text9 { get { return _f3511_[9]; } }
        public static string Text10 { get { return _f3511_[10]; } }
        public static string Text11 { get { return _f3511_[11]; } }
        public static string Text12 { get { return _f3511_[12]; } }
        public static string Text13 { get { return _f3511_[13]; } }
        public static string Text14 { get { return _f3511_[14]; } }
        public static string Text15 { get { return _f3511_[15]; } }
        public static string Text16 { get { return _f3511_[16]; } }
        public static string Text17 { get { return _f3511_[17]; } }
        public static string Text18 { get { return _f3511_[18]; } }
        public static string Text19 { get { return _f3511_[19]; } }
        public static string Text20 { get { return _f3511_[20]; } }
        public static string Text21 { get { return _f3511_[21]; } }
        public static string Text22 { get { return _f3511_[22]; } }
        public static string Text23 { get { return _f3511_[23]; } }
        public static string Text24 { get { return _f3511_[24]; } }
        public static string Text25 { get { return _f3511_[25]; } }
        public static string Text26 { get { return _f3511_[26]; } }
        public static string Text27 { get { return _f3511_[27]; } }
        public static string Text28 { get { return _f3511_[28]; } }
        public static string Text29 { get { return _f3511_[29]; } }
        public static string Text30 { get { return _f3511_[30]; } }
        public static string Text31 { get { return _f3511_[31]; } }
        public static string Text32 { get { return _f3511_[32]; } }
        public static string Text33 { get { return _f3511_[33]; } }
        public static string Text34 { get { return _f3511_[34]; } }
        public static string Text35 { get { return _f3511_[35]; } }
        public static string Text36 { get { return _f3511_[36]; } }
        public static string Text37 { get { return _f3511_[37]; } }
        public static string Text38 { get { return _f3511_[38]; } }
        public static string Text39 { get { return _f3511_[39]; } }
        public static string Text40 { get { return _f3511_[40]; } }
        public static string Text41 { get { return _f3511_[41]; } }
        public static string Text42 { get { return _f3511_[42]; } }
        public static string Text43 { get { return _f3511_[43]; } }
        public static string Text44 { get { return _f3511_[44]; } }
        public static string Text45 { get { return _f3511_[45]; } }
        public static string Text46 { get { return _f3511_[46]; } }
        public static string Text47 { get { return _f3511_[47]; } }
        public static string Text48 { get { return _f3511_[48]; } }
        public static string Text49 { get { return _f3511_[49]; } }
        public static string Text50 { get { return _f3511_[50]; } }
        public static string Text51 { get { return _f3511_[51]; } }
        public static string Text52 { get { return _f3511_[52]; } }
        public static string Text53 { get { return _f3511_[53]; } }
        public static string Text54 { get { return _f3511_[54]; } }
        public static string Text55 { get { return _f3511_[55]; } }
        public static string Text56 { get { return _f3511_[56]; } }
        public static string Text57 { get { return _f3511_[57]; } }
        public static string Text58 { get { return _f3511_[58]; } }
        public static string Text59 { get { return _f3511_[59]; } }
        public static string Text60 { get { return _f3511_[60]; } }
        public static string Text61 { get { return _f3511_[61]; } }
        public static string Text62 { get { return _f3511_[62]; } }
        public static string Text63 { get { return _f3511_[63]; } }
        public static string Text64 { get { return _f3511_[64]; } }
        public static string Text65 { get { return _f3511_[65]; } }
        public static string Text66 { get { return _f3511_[66]; } }
        public static string Text67 { get { return _f3511_[67]; } }
        public static string Text68 { get { return _f3511_[68]; } }
        public static string Text69 { get { return _f3511_[69]; } }
        public static string Text70 { get { return _f3511_[70]; } }
        public static string Text71 { get { return _f3511_[71]; } }
        public static string Text72 { get { return _f3511_[72]; } }
        public static string Text73 { get { return _f3511_[73]; } }
        public static string Text74 { get { return _f3511_[74]; } }
        public static string Text75 { get { return _f3511_[75]; } }
        public static string Text76 { get { return _f3511_[76]; } }
        public static string Text77 { get { return _f3511_[77]; } }
        public static string Text78 { get { return _f3511_[78]; } }
        public static string Text79 { get { return _f3511_[79]; } }
        public static string Text80 { get { return _f3511_[80]; } }
        public static string Text81 { get { return _f3511_[81]; } }
        public static string Text82 { get { return _f3511_[82]; } }
        public static string Text83 { get { return _f3511_[83]; } }
        public static string Text84 { get { return _f3511_[84]; } }
        public static string Text85 { get { return _f3511_[85]; } }
        public static string Text86 { get { return _f3511_[86]; } }
        public static string Text87 { get { return _f3511_[87]; } }
        public static string Text88 { get { return _f3511_[88]; } }
        public static string Text89 { get { return _f3511_[89]; } }
        public static string Text90 { get { return _f3511_[90]; } }
        public static string Text91 { get { return _f3511_[91]; } }
        public static string Text92 { get { return _f3511_[92]; } }
        public static string Text93 { get { return _f3511_[93]; } }
        public static string Text94 { get { return _f3511_[94]; } }
        public static string Text95 { get { return _f3511_[95]; } }
        public static string Text96 { get { return _f3511_[96]; } }
        public static string Text97 { get { return _f3511_[97]; } }
        public static string Text98 { get { return _f3511_[98]; } }
        public static string Text99 { get { return _f3511_[99]; } }
        public static string Text100 { get { return _f3511_[100]; } }
        public static string Text101 { get { return _f3511_[101]; } }
        public static string Text102 { get { return _f3511_[102]; } }
        public static string Text103 { get { return _f3511_[103]; } }
        public static string Text104 { get { return _f3511_[104]; } }
        public static string Text105 { get { return _f3511_[105]; } }
        public static string Text106 { get { return _f3511_[106]; } }
        public static string Text107 { get { return _f3511_[107]; } }
        public static string Text108 { get { return _f3511_[108]; } }
        public static string Text109 { get { return _f3511_[109]; } }
        public static string Text110 { get { return _f3511_[110]; } }
        public static string Text111 { get { return _f3511_[111]; } }
        public static string Text112 { get { return _f3511_[112]; } }
        public static string Text113 { get { return _f3511_[113]; } }
        public static string Text114 { get { return _f3511_[114]; } }
        public static string Text115 { get { return _f3511_[115]; } }
        public static string Text116 { get { return _f3511_[116]; } }
        public static string Text117 { get { return _f3511_[117]; } }
        public static string Text118 { get { return _f3511_[118]; } }
        public static string Text119 { get { return _f3511_[119]; } }
        public static string Text120 { get { return _f3511_[120]; } }
        public static string Text121 { get { return _f3511_[121]; } }
        public static string Text122 { get { return _f3511_[122]; } }
        public static string Text123 { get { return _f3511_[123]; } }
        public static string Text124 { get { return _f3511_[124]; } }
        public static string Text125 { get { return _f3511_[125]; } }
        public static string Text126 { get { return _f3511_[126]; } }
        public static string Text127 { get { return _f3511_[127]; } }
        public static string Text128 { get { return _f3511_[128]; } }
        public static string Text129 { get { return _f3511_[129]; } }
        public static string Text130 { get { return _f3511_[130]; } }
        public static string Text131 { get { return _f3511_[131]; } }
        public static string Text132 { get { return _f3511_[132]; } }
        public static string Text133 { get { return _f3511_[133]; } }
        public static string Text134 { get { return _f3511_[134]; } }
        public static string Text135 { get { return _f3511_[135]; } }
        public static string Text136 { get { return _f3511_[136]; } }
        public static string Text137 { get { return _f3511_[137]; } }
        public static string Text138 { get { return _f3511_[138]; } }
        public static string Text139 { get { return _f3511_[139]; } }
        public static string Text140 { get { return _f3511_[140]; } }
        public static string Text141 { get { return _f3511_[141]; } }
        public static string Text142 { get { return _f3511_[142]; } }
        public static string Text143 { get { return _f3511_[143]; } }
        public static string Text144 { get { return _f3511_[144]; } }
        public static string Text145 { get { return _f3511_[145]; } }
        public static string Text146 { get { return _f3511_[146]; } }
        public static string Text147 { get { return _f3511_[147]; } }
        public static string Text148 { get { return _f3511_[148]; } }
        public static string Text149 { get { return _f3511_[149]; } }
        public static string Text150 { get { return _f3511_[150]; } }
        public static string Text151 { get { return _f3511_[151]; } }
        public static string Text152 { get { return _f3511_[152]; } }
        public static string Text153 { get { return _f3511_[153]; } }
        public static string Text154 { get { return _f3511_[154]; } }
        public static string Text155 { get { return _f3511_[155]; } }
        public static string Text156 { get { return _f3511_[156]; } }
        public static string Text157 { get { return _f3511_[157]; } }
        public static string Text158 { get { return _f3511_[158]; } }
        public static string Text159 { get { return _f3511_[159]; } }
        public static string Text160 { get { return _f3511_[160]; } }
        public static string Text161 { get { return _f3511_[161]; } }
        public static string Text162 { get { return _f3511_[162]; } }
        public static string Text163 { get { return _f3511_[163]; } }
        public static string Text164 { get { return _f3511_[164]; } }
        public static string Text165 { get { return _f3511_[165]; } }
        public static string Text166 { get { return _f3511_[166]; } }
        public static string Text167 { get { return _f3511_[167]; } }
        public static string Text168 { get { return _f3511_[168]; } }
        public static string Text169 { get { return _f3511_[169]; } }
        public static string Text170 { get { return _f3511_[170]; } }
        public static string Text171 { get { return _f3511_[171]; } }
        public static string Text172 { get { return _f3511_[172]; } }
        public static string Text173 { get { return _f3511_[173]; } }
        public static string Text174 { get { return _f3511_[174]; } }
        public static string Text175 { get { return _f3511_[175]; } }
        public static string Text176 { get { return _f3511_[176]; } }
        public static string Text177 { get { return _f3511_[177]; } }
        public static string Text178 { get { return _f3511_[178]; } }
        public static string Text179 { get { return _f3511_[179]; } }
        public static string Text180 { get { return _f3511_[180]; } }
        public static string Text181 { get { return _f3511_[181]; } }
        public static string Text182 { get { return _f3511_[182]; } }
        public static string Text183 { get { return _f3511_[183]; } }
        public static string Text184 { get { return _f3511_[184]; } }
        public static string Text185 { get { return _f3511_[185]; } }
        public static string Text186 { get { return _f3511_[186]; } }
        public static string Text187 { get { return _f3511_[187]; } }
        public static string Text188 { get { return _f3511_[188]; } }
        public static string Text189 { get { return _f3511_[189]; } }
        public static string Text190 { get { return _f3511_[190]; } }
        public static string Text191 { get { return _f3511_[191]; } }
        public static string Text192 { get { return _f3511_[192]; } }
        public static string Text193 { get { return _f3511_[193]; } }
        public static string Text194 { get { return _f3511_[194]; } }
        public static string Text195 { get { return _f3511_[195]; } }
        public static string Text196 { get { return _f3511_[196]; } }
        public static string Text197 { get { return _f3511_[197]; } }
        public static string Text198 { get { return _f3511_[198]; } }
        public static string Text199 { get { return _f3511_[199]; } }
        public static string Text200 { get { return _f3511_[200]; } }
        public static string Text201 { get { return _f3511_[201]; } }
        public static string Text202 { get { return _f3511_[202]; } }
        public static string Text203 { get { return _f3511_[203]; } }
        public static string Text204 { get { return _f3511_[204]; } }
        public static string Text205 { get { return _f3511_[205]; } }
        public static string Text206 { get { return _f3511_[206]; } }
        public static string Text207 { get { return _f3511_[207]; } }
        public static string Text208 { get { return _f3511_[208]; } }
        public static string Text209 { get { return _f3511_[209]; } }
        public static string Text210 { get { return _f3511_[210]; } }
        public static string Text211 { get { return _f3511_[211]; } }
        public static string Text212 { get { return _f3511_[212]; } }
        public static string Text213 { get { return _f3511_[213]; } }
        public static string Text214 { get { return _f3511_[214]; } }
        public static string Text215 { get { return _f3511_[215]; } }
        public static string Text216 { get { return _f3511_[216]; } }
        public static string Text217 { get { return _f3511_[217]; } }
        public static string Text218 { get { return _f3511_[218]; } }
        public static string Text219 { get { return _f3511_[219]; } }
        public static string Text220 { get { return _f3511_[220]; } }
        public static string Text221 { get { return _f3511_[221]; } }
        public static string Text222 { get { return _f3511_[222]; } }
        public static string Text223 { get { return _f3511_[223]; } }
        public static string Text224 { get { return _f3511_[224]; } }
        public static string Text225 { get { return _f3511_[225]; } }
        public static string Text226 { get { return _f3511_[226]; } }
        public static string Text227 { get { return _f3511_[227]; } }
        public static string Text228 { get { return _f3511_[228]; } }
        public static string Text229 { get { return _f3511_[229]; } }
        public static string Text230 { get { return _f3511_[230]; } }
        public static string Text231 { get { return _f3511_[231]; } }
        public static string Text232 { get { return _f3511_[232]; } }
        public static string Text233 { get { return _f3511_[233]; } }
        public static string Text234 { get { return _f3511_[234]; } }
        public static string Text235 { get { return _f3511_[235]; } }
        public static string Text236 { get { return _f3511_[236]; } }
        public static string Text237 { get { return _f3511_[237]; } }
        public static string Text238 { get { return _f3511_[238]; } }
        public static string Text239 { get { return _f3511_[239]; } }
        public static string Text240 { get { return _f3511_[240]; } }
        public static string Text241 { get { return _f3511_[241]; } }
        public static string Text242 { get { return _f3511_[242]; } }
        public static string Text243 { get { return _f3511_[243]; } }
        public static string Text244 { get { return _f3511_[244]; } }
        public static string Text245 { get { return _f3511_[245]; } }
        public static string Text246 { get { return _f3511_[246]; } }
        public static string Text247 { get { return _f3511_[247]; } }
        public static string Text248 { get { return _f3511_[248]; } }
        public static string Text249 { get { return _f3511_[249]; } }
        public static string Text250 { get { return _f3511_[250]; } }
        public static string Text251 { get { return _f3511_[251]; } }
        public static string Text252 { get { return _f3511_[252]; } }
        public static string Text253 { get { return _f3511_[253]; } }
        public static string Text254 { get { return _f3511_[254]; } }
        public static string Text255 { get { return _f3511_[255]; } }
        public static string Text256 { get { return _f3511_[256]; } }
        public static string Text257 { get { return _f3511_[257]; } }
        public static string Text258 { get { return _f3511_[258]; } }
        public static string Text259 { get { return _f3511_[259]; } }
        public static string Text260 { get { return _f3511_[260]; } }
        public static string Text261 { get { return _f3511_[261]; } }
        public static string Text262 { get { return _f3511_[262]; } }
        public static string Text263 { get { return _f3511_[263]; } }
        public static string Text264 { get { return _f3511_[264]; } }
        public static string Text265 { get { return _f3511_[265]; } }
        public static string Text266 { get { return _f3511_[266]; } }
        public static string Text267 { get { return _f3511_[267]; } }
        public static string Text268 { get { return _f3511_[268]; } }
        public static string Text269 { get { return _f3511_[269]; } }
        public static string Text270 { get { return _f3511_[270]; } }
        public static string Text271 { get { return _f3511_[271]; } }
        public static string Text272 { get { return _f3511_[272]; } }
        public static string Text273 { get { return _f3511_[273]; } }
        public static string Text274 { get { return _f3511_[274]; } }
        public static string Text275 { get { return _f3511_[275]; } }
        public static string Text276 { get { return _f3511_[276]; } }
        public static string Text277 { get { return _f3511_[277]; } }
        public static string Text278 { get { return _f3511_[278]; } }
        public static string Text279 { get { return _f3511_[279]; } }
        public static string Text280 { get { return _f3511_[280]; } }
        public static string Text281 { get { return _f3511_[281]; } }
        public static string Text282 { get { return _f3511_[282]; } }
        public static string Text283 { get { return _f3511_[283]; } }
        public static string Text284 { get { return _f3511_[284]; } }
        public static string Text285 { get { return _f3511_[285]; } }
        public static string Text286 { get { return _f3511_[286]; } }
        public static string Text287 { get { return _f3511_[287]; } }
        public static string Text288 { get { return _f3511_[288]; } }
        public static string Text289 { get { return _f3511_[289]; } }
        public static string Text290 { get { return _f3511_[290]; } }
        public static string Text291 { get { return _f3511_[291]; } }
        public static string Text292 { get { return _f3511_[292]; } }
        public static string Text293 { get { return _f3511_[293]; } }
        public static string Text294 { get { return _f3511_[294]; } }
        public static string Text295 { get { return _f3511_[295]; } }
        public static string Text296 { get { return _f3511_[296]; } }
        public static string Text297 { get { return _f3511_[297]; } }
        public static string Text298 { get { return _f3511_[298]; } }
        public static string Text299 { get { return _f3511_[299]; } }
        public static string Text300 { get { return _f3511_[300]; } }
        public static string Text301 { get { return _f3511_[301]; } }
        public static string Text302 { get { return _f3511_[302]; } }
        public static string Text303 { get { return _f3511_[303]; } }
        public static string Text304 { get { return _f3511_[304]; } }
        public static string Text305 { get { return _f3511_[305]; } }
        public static string Text306 { get { return _f3511_[306]; } }
        public static string Text307 { get { return _f3511_[307]; } }
        public static string Text308 { get { return _f3511_[308]; } }
        public static string Text309 { get { return _f3511_[309]; } }
        public static string Text310 { get { return _f3511_[310]; } }
        public static string Text311 { get { return _f3511_[311]; } }
        public static string Text312 { get { return _f3511_[312]; } }
        public static string Text313 { get { return _f3511_[313]; } }
        public static string Text314 { get { return _f3511_[314]; } }
        public static string Text315 { get { return _f3511_[315]; } }
        public static string Text316 { get { return _f3511_[316]; } }
        public static string Text317 { get { return _f3511_[317]; } }
        public static string Text318 { get { return _f3511_[318]; } }
        public static string Text319 { get { return _f3511_[319]; } }
        public static string Text320 { get { return _f3511_[320]; } }
        public static string Text321 { get { return _f3511_[321]; } }
        public static string Text322 { get { return _f3511_[322]; } }
        public static string Text323 { get { return _f3511_[323]; } }
        public static string Text324 { get { return _f3511_[324]; } }
        public static string Text325 { get { return _f3511_[325]; } }
        public static string Text326 { get { return _f3511_[326]; } }
        public static string Text327 { get { return _f3511_[327]; } }
        public static string Text328 { get { return _f3511_[328]; } }
        public static string Text329 { get { return _f3511_[329]; } }
        public static string Text330 { get { return _f3511_[330]; } }
        public static string Text331 { get { return _f3511_[331]; } }
        public static string Text332 { get { return _f3511_[332]; } }
        public static string Text333 { get { return _f3511_[333]; } }
        public static string Text334 { get { return _f3511_[334]; } }
        public static string Text335 { get { return _f3511_[335]; } }
        public static string Text336 { get { return _f3511_[336]; } }
        public static string Text337 { get { return _f3511_[337]; } }
        public static string Text338 { get { return _f3511_[338]; } }
        public static string Text339 { get { return _f3511_[339]; } }
        public static string Text340 { get { return _f3511_[340]; } }
        public static string Text341 { get { return _f3511_[341]; } }
        public static string Text342 { get { return _f3511_[342]; } }
        public static string Text343 { get { return _f3511_[343]; } }
        public static string Text344 { get { return _f3511_[344]; } }
        public static string Text345 { get { return _f3511_[345]; } }
        public static string Text346 { get { return _f3511_[346]; } }
        public static string Text347 { get { return _f3511_[347]; } }
        public static string Text348 { get { return _f3511_[348]; } }
        public static string Text349 { get { return _f3511_[349]; } }
        public static string Text350 { get { return _f3511_[350]; } }
        public static string Text351 { get { return _f3511_[351]; } }
        public static string Text352 { get { return _f3511_[352]; } }
        public static string Text353 { get { return _f3511_[353]; } }
        public static string Text354 { get { return _f3511_[354]; } }
        public static string Text355 { get { return _f3511_[355]; } }
        public static string Text356 { get { return _f3511_[356]; } }
        public static string Text357 { get { return _f3511_[357]; } }
        public static string Text358 { get { return _f3511_[358]; } }
        public static string Text359 { get { return _f3511_[359]; } }
        public static string Text360 { get { return _f3511_[360]; } }
        public static string Text361 { get { return _f3511_[361]; } }
        public static string Text362 { get { return _f3511_[362]; } }
        public static string Text363 { get { return _f3511_[363]; } }
        public static string Text364 { get { return _f3511_[364]; } }
        public static string Text365 { get { return _f3511_[365]; } }
        public static string Text366 { get { return _f3511_[366]; } }
        public static string Text367 { get { return _f3511_[367]; } }
        public static string Text368 { get { return _f3511_[368]; } }
        public static string Text369 { get { return _f3511_[369]; } }
        public static string Text370 { get { return _f3511_[370]; } }
        public static string Text371 { get { return _f3511_[371]; } }
        public static string Text372 { get { return _f3511_[372]; } }
        public static string Text373 { get { return _f3511_[373]; } }
        public static string Text374 { get { return _f3511_[374]; } }
        public static string Text375 { get { return _f3511_[375]; } }
        public static string Text376 { get { return _f3511_[376]; } }
        public static string Text377 { get { return _f3511_[377]; } }
        public static string Text378 { get { return _f3511_[378]; } }
        public static string Text379 { get { return _f3511_[379]; } }
        public static string Text380 { get { return _f3511_[380]; } }
        public static string Text381 { get { return _f3511_[381]; } }
        public static string Text382 { get { return _f3511_[382]; } }
        public static string Text383 { get { return _f3511_[383]; } }
        public static string Text384 { get { return _f3511_[384]; } }
        public static string Text385 { get { return _f3511_[385]; } }
        public static string Text386 { get { return _f3511_[386]; } }
        public static string Text387 { get { return _f3511_[387]; } }
        public static string Text388 { get { return _f3511_[388]; } }
        public static string Text389 { get { return _f3511_[389]; } }
        public static string Text390 { get { return _f3511_[390]; } }
        public static string Text391 { get { return _f3511_[391]; } }
        public static string Text392 { get { return _f3511_[392]; } }
        public static string Text393 { get { return _f3511_[393]; } }
        public static string Text394 { get { return _f3511_[394]; } }
        public static string Text395 { get { return _f3511_[395]; } }
        public static string Text396 { get { return _f3511_[396]; } }
        public static string Text397 { get { return _f3511_[397]; } }
        public static string Text398 { get { return _f3511_[398]; } }
        public static string Text399 { get { return _f3511_[399]; } }
        public static string Text400 { get { return _f3511_[400]; } }
        public static string Text401 { get { return _f3511_[401]; } }
        public static string Text402 { get { return _f3511_[402]; } }
        public static string Text403 { get { return _f3511_[403]; } }
        public static string Text404 { get { return _f3511_[404]; } }
        public static string Text405 { get { return _f3511_[405]; } }
        public static string Text406 { get { return _f3511_[406]; } }
        public static string Text407 { get { return _f3511_[407]; } }
        public static string Text408 { get { return _f3511_[408]; } }
        public static string Text409 { get { return _f3511_[409]; } }
        public static string Text410 { get { return _f3511_[410]; } }
        public static string Text411 { get { return _f3511_[411]; } }
        public static string Text412 { get { return _f3511_[412]; } }
        public static string Text413 { get { return _f3511_[413]; } }
        public static string Text414 { get { return _f3511_[414]; } }
        public static string Text415 { get { return _f3511_[415]; } }
        public static string Text416 { get { return _f3511_[416]; } }
        public static string Text417 { get { return _f3511_[417]; } }
        public static string Text418 { get { return _f3511_[418]; } }
        public static string Text419 { get { return _f3511_[419]; } }
        public static string Text420 { get { return _f3511_[420]; } }
        public static string Text421 { get { return _f3511_[421]; } }
        public static string Text422 { get { return _f3511_[422]; } }
        public static string Text423 { get { return _f3511_[423]; } }
        public static string Text424 { get { return _f3511_[424]; } }
        public static string Text425 { get { return _f3511_[425]; } }
        public static string Text426 { get { return _f3511_[426]; } }
        public static string Text427 { get { return _f3511_[427]; } }
        public static string Text428 { get { return _f3511_[428]; } }
        public static string Text429 { get { return _f3511_[429]; } }
        public static string Text430 { get { return _f3511_[430]; } }
        public static string Text431 { get { return _f3511_[431]; } }
        public static string Text432 { get { return _f3511_[432]; } }
        public static string Text433 { get { return _f3511_[433]; } }
        public static string Text434 { get { return _f3511_[434]; } }
        public static string Text435 { get { return _f3511_[435]; } }
        public static string Text436 { get { return _f3511_[436]; } }
        public static string Text437 { get { return _f3511_[437]; } }
        public static string Text438 { get { return _f3511_[438]; } }
        /// <summary>
        /// This is the highest index any getter reads, so _f3511_ must hold at least 474 entries, 0
        /// through 473. Nothing here checks that length. A table that is one entry short does not
        /// fail when it is built or loaded. It fails only when Text473 is first read, which can be
        /// far from where the table was filled. If _f3511_ is null, every getter throws
        /// NullReferenceException on its first read, not just the last one.
        /// </summary>
        public static string Text439 { get { return _f3511_[439]; } }
        public static string Text440 { get { return _f3511_[440]; } }
        public static string Text441 { get { return _f3511_[441]; } }
        public static string Text442 { get { return _f3511_[442]; } }
        public static string Text443 { get { return _f3511_[443]; } }
        public static string Text444 { get { return _f3511_[444]; } }
        public static string Text445 { get { return _f3511_[445]; } }
        public static string Text446 { get { return _f3511_[446]; } }
        public static string Text447 { get { return _f3511_[447]; } }
        public static string Text448 { get { return _f3511_[448]; } }
        public static string Text449 { get { return _f3511_[449]; } }
        public static string Text450 { get { return _f3511_[450]; } }
        public static string Text451 { get { return _f3511_[451]; } }
        public static string Text452 { get { return _f3511_[452]; } }
        public static string Text453 { get { return _f3511_[453]; } }
        public static string Text454 { get { return _f3511_[454]; } }
        public static string Text455 { get { return _f3511_[455]; } }
        public static string Text456 { get { return _f3511_[456]; } }
        public static string Text457 { get { return _f3511_[457]; } }
        public static string Text458 { get { return _f3511_[458]; } }
        public static string Text459 { get { return _f3511_[459]; } }
        public static string Text460 { get { return _f3511_[460]; } }
        public static string Text461 { get { return _f3511_[461]; } }
        public static string Text462 { get { return _f3511_[462]; } }
        public static string Text463 { get { return _f3511_[463]; } }
        public static string Text464 { get { return _f3511_[464]; } }
        public static string Text465 { get { return _f3511_[465]; } }
        public static string Text466 { get { return _f3511_[466]; } }
        public static string Text467 { get { return _f3511_[467]; } }
        public static string Text468 { get { return _f3511_[468]; } }
        public static string Text469 { get { return _f3511_[469]; } }
        public static string Text470 { get { return _f3511_[470]; } }
        public static string Text471 { get { return _f3511_[471]; } }
        public static string Text472 { get { return _f3511_[472]; } }
        public static string Text473 { get { return _f3511_[473]; } }
    }
}
